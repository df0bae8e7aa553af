/*
 * Keeps one model per instruction and per basket, across every trade unit, in concurrent maps
 * keyed by instruction, basket and order ID, while the bound lists hold only the selected unit's
 * entries. The constructor first replays what DataCoach already holds, in the order instructions,
 * baskets, orders, trades, so that each report finds its instruction. It then subscribes the same
 * handlers for live updates. Reports reach a model through instructMap by InstructionID, and
 * basket legs enter through their basket. Changing TradeUnit rebuilds both lists from the maps,
 * not from the feeds.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.Controls.Models;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;

namespace GALRETRA.UI.Controls {
	/// <summary>
	/// Instruction lists of the three instruction screens (dispatch, execute, release): keeps one
	/// model per instruction and per basket, routes order, trade and repay reports to the instruction
	/// they belong to, and shows only what belongs to the selected trade unit.
	/// </summary>
	public class InstructManager : NotifyPropertyChanged {
		/// <summary>
		/// Every instruction seen, of any trade unit, whether standalone or a basket leg, keyed by
		/// InstructionId; the bound lists are filtered views of it.
		/// </summary>
		private readonly ConcurrentDictionary<long, InstructOrderModel> instructMap = new ConcurrentDictionary<long, InstructOrderModel>();
		/// <summary>
		/// Every basket seen, of any trade unit, keyed by BasketId.
		/// </summary>
		private readonly ConcurrentDictionary<long, BasketInstuctOrderModel> basketMap = new ConcurrentDictionary<long, BasketInstuctOrderModel>();
		/// <summary>
		/// OrderID to its instruction model; used only to tell an order's first report from its
		/// later ones.
		/// </summary>
		private readonly ConcurrentDictionary<long, InstructOrderModel> orderMap = new ConcurrentDictionary<long, InstructOrderModel>();
		/// <summary>
		/// Invoked with the trade type of a new standalone order or of a repay report;
		/// OnOrderSuccess plays this part for basket legs.
		/// </summary>
		private readonly Action<TradeType> onTradeTypeChanged;
		private DispatcherObservableCollection<InstructOrderModel> instructOrderModels = new DispatcherObservableCollection<InstructOrderModel>();
		private DispatcherObservableCollection<BasketInstuctOrderModel> basketInstuctOrderModels = new DispatcherObservableCollection<BasketInstuctOrderModel>();
		private InstructOrderModel selectedInstructOrderModel;
		private BasketInstuctOrderModel selectedBasketInstuctOrderModel;
		private System.Collections.Generic.List<BaseTradeInstruct> legs = new System.Collections.Generic.List<BaseTradeInstruct>();
		private BaseTradeInstruct selectedLeg;
		private long tradeUnit;

		public InstructManager(long tradeUnit, MenuItemType menuItemType, Action<TradeType> onTradeTypeChanged) {
			this.tradeUnit = tradeUnit;
			MenuItemType = menuItemType;
			this.onTradeTypeChanged = onTradeTypeChanged;
			// Instructions are replayed before baskets: a leg whose basket is not known yet is
			// skipped here and added when its basket is replayed below.
			foreach (var item in DataCoach.Instance.GetData<InstructionOrder>().ToList())
				OnInstructionOrder(item, DataOp.ADD);
			foreach (var item in DataCoach.Instance.GetData<InstructionBasket>().ToList())
				OnInstructionBasket(item, DataOp.ADD);
			// Orders and trades come after instructions, since both are dropped when their
			// instruction is not yet in instructMap.
			foreach (var item in DataCoach.Instance.GetData<OrderInfo>().ToList())
				OnOrderInfo(item, DataOp.ADD);
			// Trades are held as report lists, so they are flattened and replayed one fill at a
			// time.
			foreach (var item in DataCoach.Instance.GetData<TRXTradeReportList>().SelectMany(i => i.Trades).ToList())
				OnTRXTradeReport(item, DataOp.ADD);
			// Live updates go to the same handlers as the replay above.
			DataCoach.Instance.SubSingleEvent<InstructionOrder>(OnInstructionOrder);
			DataCoach.Instance.SubSingleEvent<InstructionBasket>(OnInstructionBasket);
			DataCoach.Instance.SubSingleEvent<OrderInfo>(OnOrderInfo);
			DataCoach.Instance.SubSingleEvent<TRXTradeReport>(OnTRXTradeReport);
			DataCoach.Instance.SubSingleEvent<TRXCreditCashRepayReport>(OnTRXCreditCashRepayReport);
			DataCoach.Instance.SubSingleEvent<TRXCreditSecurityRepayReport>(OnTRXCreditSecurityRepayReport);
		}

		/// <summary>The pending count is passed as the second argument.</summary>
		public event Action<InstructOrderModel, int> OnAddInstructionOrder;
		/// <summary>
		/// Raised once per instruction of the current trade unit, when its status first reaches
		/// InstructionCanceled or later.
		/// </summary>
		public event Action<object, InstructOrderModel> OnInstructionCompleted;
		/// <summary>
		/// Raised with the trade type of the first report of a basket leg's order.
		/// </summary>
		public event Action<TradeType> OnOrderSuccess;
		public event Action<InstructOrderModel> OnSelectedInstructOrderModelChanged;

		public MenuItemType MenuItemType { get; }

		public DispatcherObservableCollection<InstructOrderModel> InstructOrderModels {
			get => instructOrderModels;
			set => Set(() => InstructOrderModels, ref instructOrderModels, value);
		}

		public DispatcherObservableCollection<BasketInstuctOrderModel> BasketInstuctOrderModels {
			get => basketInstuctOrderModels;
			set => Set(() => BasketInstuctOrderModels, ref basketInstuctOrderModels, value);
		}

		public InstructOrderModel SelectedInstructOrderModel {
			get => selectedInstructOrderModel;
			set {
				// The selection event is raised only when Set reports a change.
				if (Set(() => SelectedInstructOrderModel, ref selectedInstructOrderModel, value))
					OnSelectedInstructOrderModelChanged?.Invoke(value);
			}
		}

		/// <summary>Selecting a basket builds one trade form per leg of it.</summary>
		public BasketInstuctOrderModel SelectedBasketInstuctOrderModel {
			get => selectedBasketInstuctOrderModel;
			set {
				if (Set(() => SelectedBasketInstuctOrderModel, ref selectedBasketInstuctOrderModel, value)) {
					// A null basket leaves an empty leg list; otherwise one form is built per
					// instruction in the basket's order, and the first form is selected.
					Legs = value?.InstructOrders.Select(CreateLeg).Where(i => i != null).ToList() ?? new System.Collections.Generic.List<BaseTradeInstruct>();
					SelectedLeg = Legs.FirstOrDefault();
				}
			}
		}

		public System.Collections.Generic.List<BaseTradeInstruct> Legs {
			get => legs;
			set => Set(() => Legs, ref legs, value);
		}

		public BaseTradeInstruct SelectedLeg {
			get => selectedLeg;
			set => Set(() => SelectedLeg, ref selectedLeg, value);
		}

		/// <summary>Changing the trade unit shows the instructions and orders of that account.</summary>
		public long TradeUnit {
			get => tradeUnit;
			set {
				// Setting the same unit rebuilds nothing.
				if (tradeUnit == value) return;
				tradeUnit = value;
				// Only standalone instructions are listed here, since basket legs show under their
				// basket; newest OrderTime comes first, matching the Insert(0) of live additions.
				InstructOrderModels = instructMap.Values.Where(i => i.BasketInstuctOrderModel == null && Check(i.Content.Account)).OrderByDescending(i => i.Content.OrderTime).ToDispatcherObservableCollection();
				BasketInstuctOrderModels = basketMap.Values.Where(i => Check(i.Content.Account)).OrderByDescending(i => i.Content.BasketId).ToDispatcherObservableCollection();
				// Every instruction in the map is refiltered with its own IsAglo, not only the
				// ones now shown.
				foreach (var item in instructMap.Values)
					item.Filt(item.IsAglo);
				// The first, newest row is selected; an empty list sets the selection to null.
				SelectedInstructOrderModel = InstructOrderModels.FirstOrDefault();
				SelectedBasketInstuctOrderModel = BasketInstuctOrderModels.FirstOrDefault();
			}
		}

		/// <summary>
		/// Tells whether the order belongs to the selected trade unit; the overloads below do the
		/// same for repay reports.
		/// </summary>
		public bool CheckOrder(OrderInfo order) => Check(order.TRXOrderReport.TradeUnit);

		public bool CheckOrder(TRXCreditCashRepayReport order) => Check(order.TradeUnit);

		public bool CheckOrder(TRXCreditSecurityRepayReport order) => Check(order.TradeUnit);

		private bool Check(long account) => account == TradeUnit;

		private BaseTradeInstruct CreateLeg(InstructOrderModel model) {
			// Futures and options get their own forms; every other security type gets
			// NormalTradeInstruct.
			switch (model.Content.SecurityType) {
				case com.cytatix.jalratra.common.netcomm.proto.SecurityType.Future:
					return new FutureTradeInstruct(model);
				case com.cytatix.jalratra.common.netcomm.proto.SecurityType.Option:
					return new OptionTradeInstruct(model);
				default:
					return new NormalTradeInstruct(model);
			}
		}

		/// <summary>
		/// Counts unfinished instructions of the current unit, basket legs included; for example,
		/// three open standalone instructions and two open legs give 5.
		/// </summary>
		private int PendingCount() => instructMap.Values.Count(i => Check(i.Content.Account) && !i.IsComplete);

		private InstructOrderModel AddInstruction(InstructionOrder order, BasketInstuctOrderModel basket) {
			// For a known instruction only the content is replaced: no list change and no add
			// event.
			if (instructMap.TryGetValue(order.InstructionId, out var model)) {
				model.Content = order;
			} else {
				// A leg already held by its basket model is reused, so the basket and the map
				// share one object.
				model = basket?.InstructOrders.FirstOrDefault(i => i.Content.InstructionId == order.InstructionId) ?? new InstructOrderModel(order, this, basket);
				instructMap.TryAdd(order.InstructionId, model);
				// Only standalone instructions of the current unit enter the list, at the top; the
				// first one also becomes the selection when none is set.
				if (basket == null && Check(order.Account)) {
					InstructOrderModels.Insert(0, model);
					if (SelectedInstructOrderModel == null) SelectedInstructOrderModel = model;
				}
				// Legs of the current unit also raise the add event, with the pending count taken
				// after this instruction was added.
				if (Check(order.Account)) OnAddInstructionOrder?.Invoke(model, PendingCount());
			}
			// Statuses at or after InstructionCanceled count as finished, on first insert or on a
			// later update; IsComplete is never reset, so the completion event fires at most once
			// per instruction.
			if (!model.IsComplete && model.InstructionStatus >= TRXInstructionStatus.InstructionCanceled) {
				model.IsComplete = true;
				if (Check(order.Account)) OnInstructionCompleted?.Invoke(this, model);
			}
			return model;
		}

		private void OnInstructionOrder(InstructionOrder order, DataOp? op) {
			// A leg whose basket is not known yet matches neither branch and is dropped; it
			// arrives later among that basket's Legs.
			if (order.BasketId != 0 && basketMap.TryGetValue(order.BasketId, out var basket))
				AddInstruction(order, basket);
			else if (order.BasketId == 0)
				AddInstruction(order, null);
		}

		private void OnInstructionBasket(InstructionBasket basket, DataOp? op) {
			// A known basket only has its content replaced and keeps its place in the list.
			if (basketMap.TryGetValue(basket.BasketId, out var model)) {
				model.Content = basket;
			} else {
				model = new BasketInstuctOrderModel(basket, this);
				basketMap.TryAdd(basket.BasketId, model);
				if (Check(basket.Account)) {
					BasketInstuctOrderModels.Insert(0, model);
					if (SelectedBasketInstuctOrderModel == null) SelectedBasketInstuctOrderModel = model;
				}
			}
			// Every leg goes through AddInstruction on each basket update, so leg contents and
			// completion follow the basket.
			foreach (var leg in basket.Legs)
				AddInstruction(leg, model);
		}

		private void OnOrderInfo(OrderInfo order, DataOp? op) {
			var report = order.TRXOrderReport;
			// Reports without an order report, or for an instruction not in instructMap, are
			// ignored.
			if (report == null || !instructMap.TryGetValue(report.InstructionID, out var model)) return;
			// Every report of the order reaches the model, not only the first.
			model.Add(order);
			// The tab switch below happens only on the first report of each OrderID.
			if (!orderMap.ContainsKey(report.OrderID)) {
				orderMap.TryAdd(report.OrderID, model);
				// A new order shows its list: the basket tabs for a basket leg, else the order tabs.
				if (CheckOrder(order)) {
					// A parent order switches to the algo tab, and any other order to the normal
					// tab.
					var tradeType = report.IsParentOrder ? TradeType.Algo : TradeType.Normal;
					if (model.BasketInstuctOrderModel != null)
						OnOrderSuccess?.Invoke(tradeType);
					else
						onTradeTypeChanged?.Invoke(tradeType);
				}
			}
		}

		/// <summary>A fill of a child slice belongs to the instruction of its parent order.</summary>
		private void OnTRXTradeReport(TRXTradeReport trade, DataOp? op) {
			// Only one parent level is followed: the fill's own order, or its parent when
			// ParentOrderID is positive.
			var order = DataCoach.Instance.GetOrderReport(trade.OrderID);
			if (order != null && order.ParentOrderID > 0)
				order = DataCoach.Instance.GetOrderReport(order.ParentOrderID);
			// Order reports that are not TRXOrderReportEx, or whose instruction is unknown, drop
			// the fill.
			if (order is TRXOrderReportEx report && instructMap.TryGetValue(report.InstructionID, out var model))
				model.Add(trade);
		}

		private void OnTRXCreditCashRepayReport(TRXCreditCashRepayReport report, DataOp? op) {
			// Each cash repay report of a known instruction is added and switches to the cash
			// repay tab; reports of unknown instructions are dropped.
			if (instructMap.TryGetValue(report.InstructionID, out var model)) {
				model.Add(report);
				onTradeTypeChanged?.Invoke(TradeType.CashRepay);
			}
		}

		private void OnTRXCreditSecurityRepayReport(TRXCreditSecurityRepayReport report, DataOp? op) {
			// The stock repay counterpart: each report of a known instruction is added and
			// switches to the stock repay tab.
			if (instructMap.TryGetValue(report.InstructionID, out var model)) {
				model.Add(report);
				onTradeTypeChanged?.Invoke(TradeType.StockRepay);
			}
		}
	}
}
