/*
 * Tracks everything that belongs to one instruction order: its orders, trade reports and credit
 * repayment reports. Each kind is kept in a concurrent map keyed by its ID and shown through a
 * dispatcher-bound list. The Add overloads update a map and, if InstructManager.CheckOrder passes,
 * insert into the visible list, often also into the basket model. They then recompute frozen and
 * traded totals. Those totals set LevelQty/LevelAmount, EnableQty/EnableAmount and Progress, and
 * Progress reaching exactly 1 can send an instruction fill request. Filt rebuilds the visible
 * lists from the maps, and Clear resets totals, maps and lists together.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using CreditCashRepayReport = GALRETRA.UI.Framework.DataStructs.CreditCashRepayReport;
using CreditSecurityRepayReport = GALRETRA.UI.Framework.DataStructs.CreditSecurityRepayReport;

namespace GALRETRA.UI.Controls {
	public class InstructOrderModel : SelectorItem<InstructionOrder> {

		/// <summary>
		/// Orders whose report is a parent order, keyed by OrderID; holds every one received, while
		/// AlgoOrders holds only those that passed CheckOrder.
		/// </summary>
		private readonly ConcurrentDictionary<long, OrderInfo> AlgoOrderMap = new ConcurrentDictionary<long, OrderInfo>();
		/// <summary>
		/// Trades whose order has a parent order, keyed by TradeID; each TradeReport object is
		/// shared with CytaTixs so updates reach the list in place.
		/// </summary>
		private readonly ConcurrentDictionary<string, TradeReport> CytaTixMap = new ConcurrentDictionary<string, TradeReport>();
		/// <summary>
		/// Orders that are not parent orders, keyed by OrderID, whether or not they are visible in
		/// Orders.
		/// </summary>
		private readonly ConcurrentDictionary<long, OrderInfo> OrderMap = new ConcurrentDictionary<long, OrderInfo>();
		private readonly ConcurrentDictionary<long, CreditSecurityRepayReport> CreditSecurityRepayMap = new ConcurrentDictionary<long, CreditSecurityRepayReport>();
		private readonly ConcurrentDictionary<long, CreditCashRepayReport> CreditCashRepayMap = new ConcurrentDictionary<long, CreditCashRepayReport>();
		/// <summary>
		/// Trades of orders without a parent, keyed by TradeID; each value is the same object that
		/// sits in Trades.
		/// </summary>
		private readonly ConcurrentDictionary<string, TradeReport> TradeMap = new ConcurrentDictionary<string, TradeReport>();
		private DispatcherObservableCollection<CreditCashRepayReport> creditCashRepayReportList = new DispatcherObservableCollection<CreditCashRepayReport>();
		private DispatcherObservableCollection<CreditSecurityRepayReport> creditSecurityRepayReportList = new DispatcherObservableCollection<CreditSecurityRepayReport>();
		/// <summary>
		/// Sum of LeavesQty * Price over live visible orders, clamped at zero by its setter.
		/// </summary>
		private double frezzAmount;
		private long frezzQty;
		private DispatcherObservableCollection<OrderInfo> algoOrders = new DispatcherObservableCollection<OrderInfo>();
		private DispatcherObservableCollection<TradeReport> algoSummaryTradeReport = new DispatcherObservableCollection<TradeReport>();
		private DispatcherObservableCollection<TradeReport> cytaTixs = new DispatcherObservableCollection<TradeReport>();
		/// <summary>
		/// Remaining amount, InstructionAmount minus TradeAmount, never below zero.
		/// </summary>
		private double levelAmount;
		private long levelQty;
		private DispatcherObservableCollection<OrderInfo> orders = new DispatcherObservableCollection<OrderInfo>();
		private double progress;
		private OrderInfo selecteAlgoOrder;
		private DispatcherObservableCollection<TradeReport> summaryTradeReport = new DispatcherObservableCollection<TradeReport>();
		private double tradeAmount;
		private long tradeQty;
		private DispatcherObservableCollection<TradeReport> trades = new DispatcherObservableCollection<TradeReport>();

		/// <summary>
		/// Level values start at the full instruction since nothing has traded yet; when a basket
		/// model is given, new orders and trades are mirrored into its lists as well.
		/// </summary>
		public InstructOrderModel(InstructionOrder instructionOrder, InstructManager instructManager,BasketInstuctOrderModel basketInstuctOrderModel=null)
		{
			Content = instructionOrder;
			LevelQty = instructionOrder.InstructionQty;
			LevelAmount = instructionOrder.InstructionAmount;
			InstructManager=instructManager;
			BasketInstuctOrderModel = basketInstuctOrderModel;
		}

		/// <summary>
		/// Raised with the current available quantity whenever frozen quantity changes or a trade
		/// report is applied.
		/// </summary>
		public event Action<InstructOrderModel, long> OnEnableQtyChanged;

		public DispatcherObservableCollection<OrderInfo> AlgoOrders
		{
			get => algoOrders;
			set => Set(() => AlgoOrders, ref algoOrders, value);
		}

		public DispatcherObservableCollection<CreditCashRepayReport> CreditCashRepayReportList
		{
			get => creditCashRepayReportList;
			set => Set(() => CreditCashRepayReportList, ref creditCashRepayReportList, value);
		}

		public DispatcherObservableCollection<CreditSecurityRepayReport> CreditSecurityRepayReportList
		{
			get => creditSecurityRepayReportList;
			set => Set(() => CreditSecurityRepayReportList, ref creditSecurityRepayReportList, value);
		}

		public DispatcherObservableCollection<TradeReport> AlgoSummaryTradeReport
		{
			get => algoSummaryTradeReport;
			set => Set(() => AlgoSummaryTradeReport, ref algoSummaryTradeReport, value);
		}

		public DispatcherObservableCollection<TradeReport> CytaTixs
		{
			get => cytaTixs;
			set => Set(() => CytaTixs, ref cytaTixs, value);
		}

		public BasketInstuctOrderModel BasketInstuctOrderModel { get; }

		/// <summary>
		/// Resolves account, then product, then the dispatcher with the matching ID; an unknown
		/// account falls back to product ID 0, and a missing product, list or match gives null.
		/// </summary>
		public InstructionUser Dispatcher =>
			DataCoach.Instance.GetProduct((DataCoach.Instance.GetAccount(Content.Account)?.ProductID).GetValueOrDefault())?.Dispatchers?
				.FirstOrDefault(i => i.UserID == Content.DispatcherId);

		/// <summary>
		/// Not clamped: with instruction 100000, frozen 30000 and traded 20000 the result is 50000,
		/// but larger frozen plus traded totals give a negative value.
		/// </summary>
		public double EnableAmount => Content.InstructionAmount - FrezzAmount - TradeAmount;

        /// <summary>
        /// Reading this recomputes Progress first, so a mere read can reach the fill request in the
        /// Progress setter; e.g. instruction 1000, frozen 300, traded 200 gives 500.
        /// </summary>
        public long EnableQty
		{
			get
			{
				SetProcess();
				return Content.InstructionQty - FrezzQty - TradeQty;
			}
		}

		public DateTime EndTime => Utils.ToDateTimeFromyyyyMMddHHmmssfff(Content.EndTime);

		public double FrezzAmount
		{
			get => frezzAmount;
			set
			{
				// A stray negative is clamped to zero here rather than shown.
				if (value < 0)
					value = 0;
				// EnableAmount depends on this value, so bindings are told to refresh it too.
				Set(() => FrezzAmount, ref frezzAmount, value);
				RaisePropertyChanged(() => EnableAmount);
			}
		}

		public long FrezzQty
		{
			get => frezzQty;
			set
			{
				// Negative values are clamped to zero before storing.
				if (value < 0)
					value = 0;
				Set(() => FrezzQty, ref frezzQty, value);
				// Progress is refreshed before EnableQty is notified and the event is raised, so
				// listeners see current values.
				SetProcess();
				RaisePropertyChanged(() => EnableQty);
				OnEnableQtyChanged?.Invoke(this, EnableQty);
			}
		}

		public EX_Future Future => DataCoach.Instance.GetFuture(Symbol, Market);
		public TRXInstructionStatus InstructionStatus => (TRXInstructionStatus)Content.InstructionStatus;

		public InstructManager InstructManager { get; }

		public bool IsComplete { get; internal set; }

		/// <summary>
		/// Cleared by the order and repay report overloads of Add; the trade report overload leaves
		/// it unchanged.
		/// </summary>
		public bool UnInit { get; internal set; } = true;

		public double LevelAmount
		{
			get => levelAmount;
			// Clamped so overtrading shows zero: a TradeAmount of 120 on an instruction of 100
			// gives -20, stored as 0.
			set => Set(() => LevelAmount, ref levelAmount, Math.Max(value, 0d));
		}

		public long LevelQty
		{
			get => levelQty;
			set => Set(() => LevelQty, ref levelQty, Math.Max(value, 0L));
		}

		public TRXMarket Market => Utils.Convert(Content.ExDestination);

		/// <summary>
		/// Looks the symbol up as a stock, then an option, then a future, taking the first hit;
		/// gives an empty string if none match.
		/// </summary>
		public string Name
		{
			get
			{
				if (Stock != null)
					return Stock.ShortName;
				if (Option != null)
					return Option.ContractSymbol;
				if (Future != null)
					return Future.ShortName;
				return string.Empty;
			}
		}

		public TRXOpenClose OpenClose => Utils.Convert(Content.OpenClose);
		public TRXHedgeFlag HedgeFlag => Utils.Convert(Content.HedgeFlag);
		public EX_Option Option => DataCoach.Instance.GetOption(Symbol, Market);

		public DispatcherObservableCollection<OrderInfo> Orders
		{
			get => orders;
			set => Set(() => Orders, ref orders, value);
		}

		public DateTime OrderTime => Utils.ToDateTimeFromyyyyMMddHHmmssfff(Content.OrderTime);

		public TRXCreditPositionType PositionType => Utils.Convert(Content.CreditPositionType);

		public TRXInstructionPriceType PriceType => (TRXInstructionPriceType)Content.PriceType;

		public double Progress
		{
			get => progress;
			set
			{
				Set(() => Progress, ref progress, value);
				// Only an exact ratio of 1 triggers: 1000 of 1000 traded does, 1100 of 1000 (1.1)
				// does not. Every set to 1 repeats the request while Content still reports a
				// non-filled status.
				if (value == 1)
				{
					if (Content.InstructionStatus != com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.InstructionFilled)
					{
						// Only an instruction trader login sends the fill action; TraderId takes
						// the larger of this order's and the basket's trader ID, with 0 when there
						// is no basket.
						if (LoginInfo.TrueUserType == GALRETRA.UI.Structs.UserType.InstructionTrader)
						{
							var request = new TRXInstructionActionRequest
							{
								ActionType = TRXInstructionActionType.InstructionFillAction,
								InstructionId = Content.InstructionId,
								TraderId = Math.Max(Content.TraderId, BasketInstuctOrderModel?.Content.TraderId ?? 0)
							};
							request.TradeUnit = Content.Account;
							request.BasketId = BasketInstuctOrderModel?.Content.BasketId ?? 0;
							HttpChannel.SendInstrustOrderAction(request);
						}
					}
				}
			}
		}

		public TRXInstructionQtyType QtyType => (TRXInstructionQtyType)Content.QtyType;

		public OrderInfo SelecteAlgoOrder
		{
			get => selecteAlgoOrder;
			set => Set(() => SelecteAlgoOrder, ref selecteAlgoOrder, value);
		}

		public TRXSide Side => Utils.Convert(Content.Side);

		public DateTime StartTime => Utils.ToDateTimeFromyyyyMMddHHmmssfff(Content.StartTime);

		public Brush StatusBrush => TRXInstructionStatus2Brush.ToBrush(InstructionStatus);

		public EX_Stock Stock => DataCoach.Instance.GetStock(Symbol, Market);

		public DispatcherObservableCollection<TradeReport> SummaryTradeReport
		{
			get => summaryTradeReport;
			set => Set(() => SummaryTradeReport, ref summaryTradeReport, value);
		}

		public string Symbol => Content.Symbol;

		public double TradeAmount
		{
			get => tradeAmount;
			set
			{
				Set(() => TradeAmount, ref tradeAmount, value);
				// Keeps the remaining amount in step with the traded amount; EnableAmount is
				// notified by the callers, not here.
				LevelAmount = Content.InstructionAmount - value;
			}
		}

		public long TradeQty
		{
			get => tradeQty;
			set
			{
				Set(() => TradeQty, ref tradeQty, value);
				// Remaining quantity and Progress follow each change of traded quantity; e.g. 250
				// traded of 1000 gives LevelQty 750 and Progress 0.25.
				LevelQty = Content.InstructionQty - value;
				SetProcess();
			}
		}

		public InstructionUser Trader =>
			DataCoach.Instance.GetProduct((DataCoach.Instance.GetAccount(Content.Account)?.ProductID).GetValueOrDefault())?.Traders?
				.FirstOrDefault(i => i.UserID == Content.TraderId);

		public DispatcherObservableCollection<TradeReport> Trades
		{
			get => trades;
			set => Set(() => Trades, ref trades, value);
		}

		/// <summary>
		/// True when algorithm parameters exist and name a non-empty order algorithm.
		/// </summary>
		public bool IsAglo => Content.AlgoParams != null && Content.AlgoParams.OrderAlgo.IsEmpty() == false;

		/// <summary>
		/// Direct orders come first, then parent orders; ToList snapshots each list so inserts from
		/// other threads do not disturb the enumeration. Only the visible, CheckOrder-filtered
		/// orders are yielded.
		/// </summary>
		public IEnumerable<OrderInfo> GetOrders()
		{
			foreach (var item in Orders.ToList())
				yield return item;
			foreach (var item in AlgoOrders.ToList())
				yield return item;
		}

		/// <summary>
		/// Rebuilds visible lists from the maps, filtering orders through CheckOrder and keeping
		/// trades whose OrderID appears in Orders; summary rows are not cleared, only refreshed or
		/// added through the summary methods.
		/// </summary>
		public void Filt(bool isAlgo)
		{
			if (isAlgo == false)
			{
				Orders = OrderMap.Select(i => i.Value).Where(i=>this.InstructManager.CheckOrder(i)).ToDispatcherObservableCollection();
				Trades = TradeMap.Select(i => i.Value).Where(i => Orders.Contains(j => j.TRXOrderReport.OrderID == i.TRXTradeReport.OrderID)).ToDispatcherObservableCollection();
				foreach (var item in Trades)
				{
					SummaryTrade(item.TRXTradeReport);
				}
			}
			else
			{
				AlgoOrders = AlgoOrderMap.Select(i => i.Value).Where(i=>this.InstructManager.CheckOrder(i)).ToDispatcherObservableCollection();
				// Child trades are matched against Orders, the direct-order list built above or
				// earlier, not against AlgoOrders.
				CytaTixs = CytaTixMap.Select(i => i.Value).Where(i=>Orders.Contains(j=> j.TRXOrderReport.OrderID == i.TRXTradeReport.OrderID)).ToDispatcherObservableCollection();
				foreach (var item in CytaTixs)
				{
					SummaryCytaTix(item.TRXTradeReport);
				}
			}
		}

		/// <summary>
		/// Raises change for every readable public property by reflection, so bindings on derived
		/// values such as Name, StatusBrush or EnableQty refresh after Content is replaced.
		/// </summary>
		public override void OnContentChanged(InstructionOrder value)
		{
			base.OnContentChanged(value);
			foreach (var prop in GetType().GetProperties())
			{
				if (prop.CanRead)
					RaisePropertyChanged(prop.Name);
			}
		}

		public override string ToString()
		{
			// Redemptions show only side and amount; otherwise the open/close and hedge fragments
			// are omitted when their value is unknown.
			if (Side == TRXSide.Redemption)
				return $"方向 [{Side.GetDescription()}],委托金额 [{Content.InstructionAmount:N2}]";

			var oo = OpenClose == TRXOpenClose.UNKNOWN ? "" : " 开平 [" + OpenClose.GetDescription() + "],";
			var hf = HedgeFlag == TRXHedgeFlag.Unknown ? "" : " 投保 [" + HedgeFlag.GetDescription() + "],";

			return
				$"代码 [{Content.Symbol}],市场 [{Market.GetDescription()}],方向 [{Side.GetDescription()}],价格类型 [{PriceType.GetDescription()}],{oo}{hf}委托价格 [{Content.InstructionPrice:N2}],目标类型 [{QtyType.GetDescription()}],委托数量 [{Content.InstructionQty:N0}],委托金额 [{Content.InstructionAmount:N2}]";
		}

		/// <summary>
		/// Uses the parent's order report to test the instruction ID when the trade's order has
		/// one, and ignores trades whose resolved report is not a TRXOrderReportEx for this
		/// instruction.
		/// </summary>
		internal void Add(TRXTradeReport tradeReport)
		{
            var od = DataCoach.Instance.GetOrderReport(tradeReport.OrderID);
            var pod=od;
            if (od.ParentOrderID > 0)
                od = DataCoach.Instance.GetOrderReport(od.ParentOrderID);
            if (od is TRXOrderReportEx trxOrderReportEx)
			{
				if (trxOrderReportEx.InstructionID == Content.InstructionId)
				{
					{
						// Trades of child orders go to the CytaTix collections, other trades to
						// the Trades collections.
						if (pod.ParentOrderID > 0)
						{
							if (CytaTixMap.ContainsKey(tradeReport.TradeID))
							{
								// A repeated TradeID replaces the inner report in place, so the
								// list keeps one row per trade and is not reinserted or mirrored
								// again.
								CytaTixMap[tradeReport.TradeID].TRXTradeReport = tradeReport;
							}
							else
							{
                                var tr = new TradeReport()
                                {
                                    TRXTradeReport=tradeReport
                                };
								// Newest first; the basket model receives the same TradeReport
								// object.
								CytaTixs.Insert(0, tr);
								CytaTixMap.TryAdd(tradeReport.TradeID, tr);

								BasketInstuctOrderModel?.AddCytaTix(tr);
							}
							SummaryCytaTix(tradeReport);
						}
						else
						{
							if (TradeMap.ContainsKey(tradeReport.TradeID))
							{
								TradeMap[tradeReport.TradeID].TRXTradeReport = tradeReport;
							}
							else
							{
                                var tr = new TradeReport()
                                {
                                    TRXTradeReport=tradeReport
                                };
								Trades.Insert(0, tr);
								TradeMap.TryAdd(tradeReport.TradeID, tr);

								BasketInstuctOrderModel?.AddTrade(tr);
							}
							SummaryTrade(tradeReport);
						}
						
					}
					// Totals are summed over both visible lists: trades of 100 and 200 plus a
					// child trade of 50 give TradeQty 350, which also updates LevelQty and
					// Progress.
					TradeQty = Trades.Sum(i => i.TRXTradeReport.TradeQuantity)
					           + CytaTixs.Sum(i => i.TRXTradeReport.TradeQuantity);
					TradeAmount = Trades.Sum(i => i.TRXTradeReport.TradeAmount)
					              + CytaTixs.Sum(i => i.TRXTradeReport.TradeAmount);

					RaisePropertyChanged(() => EnableQty);
					OnEnableQtyChanged?.Invoke(this, EnableQty);
					RaisePropertyChanged(() => EnableAmount);
				}
			}
		}

		internal void Add(TRXCreditCashRepayReport order)
		{
			UnInit = false;

			// Upsert by OrderID: a repeated report replaces the wrapped report in place.
			if (CreditCashRepayMap.ContainsKey(order.OrderID))
				CreditCashRepayMap[order.OrderID].TRXCreditCashRepayReport = order;
			else
			{
                var report = new CreditCashRepayReport(order);
				// A report that fails CheckOrder is still stored in the map and counted below, but
				// not shown.
				if(this.InstructManager.CheckOrder(order))
				    CreditCashRepayReportList.Insert(0, report);
				CreditCashRepayMap.TryAdd(order.OrderID, report);
			}

			// Traded amount is summed over every stored cash repay report, visible or not, and
			// updates LevelAmount through the setter.
			TradeAmount = CreditCashRepayMap.Values.Sum(i => i.TRXCreditCashRepayReport.TradeAmount);
		}

		internal void Add(TRXCreditSecurityRepayReport order)
		{
			UnInit = false;

			if (CreditSecurityRepayMap.ContainsKey(order.OrderID))
				CreditSecurityRepayMap[order.OrderID].TRXCreditSecurityRepayReport = order;
			else
			{
				var report = new CreditSecurityRepayReport(order);
				// As with cash repayments, a report that fails CheckOrder is stored and counted
				// but not listed.
				if(this.InstructManager.CheckOrder(order))
				    CreditSecurityRepayReportList.Insert(0, report);
				CreditSecurityRepayMap.TryAdd(order.OrderID, report);
			}

			// Frozen quantity is rebuilt from the latest report of each order: only untraded ones
			// hold their quantity, so a resent report counts once and a traded one releases it.
			FrezzQty = CreditSecurityRepayMap.Values.Where(i => i.TRXCreditSecurityRepayReport.Status == TRXSecurityRepayStatus.NEW).Sum(i => i.TRXCreditSecurityRepayReport.OrderQty);

			// Traded quantity counts the OrderQty of every stored traded report, and is refreshed
			// only when a traded report arrives.
			if (order.Status == TRXSecurityRepayStatus.FILLED)
				TradeQty = CreditSecurityRepayMap.Values.Where(i => i.TRXCreditSecurityRepayReport.Status == TRXSecurityRepayStatus.FILLED).Sum(i => i.TRXCreditSecurityRepayReport.OrderQty);
		}

		internal void Add(OrderInfo orderInfo)
		{
			UnInit = false;

			// Parent orders go to the algo collections, all others to the direct ones.
			if (!orderInfo.TRXOrderReport.IsParentOrder)
			{
				// The lock makes the check and insert one step, so two concurrent reports with the
				// same OrderID cannot both insert a row.
				lock (this)
				{
					if (OrderMap.ContainsKey(orderInfo.OrderID))
						OrderMap[orderInfo.OrderID] = orderInfo;
					else
					{
						if(this.InstructManager.CheckOrder(orderInfo))
						    Orders.Insert(0, orderInfo);
						OrderMap.TryAdd(orderInfo.OrderID, orderInfo);

						BasketInstuctOrderModel?.Orders.Insert(0, orderInfo);
					}
				}
			}
			else
			{
				lock (this)
				{
					if (AlgoOrderMap.ContainsKey(orderInfo.OrderID))
						AlgoOrderMap[orderInfo.OrderID] = orderInfo;
					else
					{
						if(this.InstructManager.CheckOrder(orderInfo))
						    AlgoOrders.Insert(0, orderInfo);
						AlgoOrderMap.TryAdd(orderInfo.OrderID, orderInfo);

						BasketInstuctOrderModel?.AlgoOrders.Insert(0, orderInfo);
					}
				}
			}

			// Only visible orders count, direct and parent alike, skipping cancelled and rejected
			// ones: live orders with LeavesQty 300 at 10 and 200 at 10.5 give FrezzQty 500 and
			// FrezzAmount 5100.
			FrezzQty = (long)GetOrders().Where(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED).Sum(i => i.TRXOrderReport.LeavesQty);
			FrezzAmount = GetOrders().Where(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED).Sum(i => i.TRXOrderReport.LeavesQty * i.TRXOrderReport.Price);
		}

		internal void Clear()
		{
			// Totals are reset through their setters, so LevelQty/LevelAmount return to the full
			// instruction, Progress becomes 0 and OnEnableQtyChanged fires.
			TradeQty = 0;
			TradeAmount = 0;

			FrezzQty = 0;
			FrezzAmount = 0;

			SummaryTradeReport.Clear();
			AlgoSummaryTradeReport.Clear();

			Orders.Clear();
			AlgoOrders.Clear();

			OrderMap.Clear();
			AlgoOrderMap.Clear();

			TradeMap.Clear();
			CytaTixMap.Clear();


			Trades.Clear();
			CytaTixs.Clear();

			// The basket model's mirrored lists are cleared too, so the basket loses rows from any
			// instruction sharing it.
			BasketInstuctOrderModel?.Orders.Clear();
			BasketInstuctOrderModel?.Trades.Clear();
			BasketInstuctOrderModel?.AlgoOrders.Clear();
			BasketInstuctOrderModel?.CytaTixs.Clear();
		}

		/// <summary>
		/// Summary rows group trades by trade unit, symbol, market, side and open/close, plus the
		/// hedge flag of each trade's order report; two missing reports compare as equal.
		/// </summary>
		private static bool CompareTrade(TRXTradeReport tradeReport, TradeReport i)
		{
			if (i.TRXTradeReport.TradeUnit == tradeReport.TradeUnit &&
			    i.TRXTradeReport.Symbol == tradeReport.Symbol &&
			    i.TRXTradeReport.Market == tradeReport.Market &&
			    i.TRXTradeReport.Side == tradeReport.Side &&
			    i.TRXTradeReport.OpenClose == tradeReport.OpenClose)
			{
				var itemP = DataCoach.Instance.GetOrderReport(i.TRXTradeReport.OrderID)?.HedgeFlag;
				var p = DataCoach.Instance.GetOrderReport(tradeReport.OrderID)?.HedgeFlag;
				return itemP == p;
			}

			return false;
		}

		private void SetProcess()
		{
			// Double division: 250 of 1000 gives 0.25; an InstructionQty of 0 gives NaN or
			// infinity instead of an exception, and neither equals 1.
			Progress = (double) TradeQty / Content.InstructionQty;
		}

		private void SummaryCytaTix(TRXTradeReport tradeReport)
		{
			// A new row holds a deep clone, so later summing into it does not alter the report
			// stored in CytaTixMap.
			var trade = AlgoSummaryTradeReport.FirstOrDefault(i => CompareTrade(tradeReport, i));
			if (trade == null)
			{
                var tr = new TradeReport()
                {
                    TRXTradeReport=tradeReport.DeepClone()
                };
				AlgoSummaryTradeReport.Insert(0, tr);
			}
			else
			{
				// Totals are taken over every entry of CytaTixMap, whatever its symbol or side,
				// and the price is their average: 1000 traded for 10500 gives 10.5.
				trade.TRXTradeReport.TradeAmount = CytaTixMap.Values.Sum(i => i.TRXTradeReport.TradeAmount);
				trade.TRXTradeReport.TradeQuantity = CytaTixMap.Values.Sum(i => i.TRXTradeReport.TradeQuantity);
				trade.TRXTradeReport.TradePrice = trade.TRXTradeReport.TradeAmount / trade.TRXTradeReport.TradeQuantity;
				// The row is notified itself because only fields inside its report were changed.
				trade.RaisePropertyChanged(() => trade.TRXTradeReport);
			}
		}

		private void SummaryTrade(TRXTradeReport tradeReport)
		{
			var trade = SummaryTradeReport.FirstOrDefault(i => CompareTrade(tradeReport, i));
			if (trade == null)
			{
                // The new row copies the report field by field so the stored trade is not altered,
                // but its amount and quantity are already totals over all of TradeMap.
                var tr = new TradeReport()
                {
                    TRXTradeReport = new TRXTradeReport
                    {
                        AvgPrice = tradeReport.AvgPrice,
                        BasketID = tradeReport.BasketID,
                        ClientBasketID = tradeReport.ClientBasketID,
                        ClientID = tradeReport.ClientID,
                        ClientOrderID = tradeReport.ClientOrderID,
                        CumQty = tradeReport.CumQty,
                        LeavesQty = tradeReport.LeavesQty,
                        Market = tradeReport.Market,
                        OpenClose = tradeReport.OpenClose,
                        OrderID = tradeReport.OrderID,
                        Side = tradeReport.Side,
                        Symbol = tradeReport.Symbol,
                        TotalTradingAmount = TradeMap.Values.Sum(i => i.TRXTradeReport.TradeAmount),
                        TradeAmount = TradeMap.Values.Sum(i => i.TRXTradeReport.TradeAmount),
                        TradeID = tradeReport.TradeID,
                        TradePrice = tradeReport.TradePrice,
                        TradeQuantity = TradeMap.Values.Sum(i => i.TRXTradeReport.TradeQuantity),
                        TradeTime = tradeReport.TradeTime,
                        TradeUnit = tradeReport.TradeUnit
                    }
                };
				SummaryTradeReport.Insert(0, tr);
			}
			else
			{
				// Totals again cover all of TradeMap; the average price is the amount per unit.
				trade.TRXTradeReport.TradeAmount = TradeMap.Values.Sum(i => i.TRXTradeReport.TradeAmount);
				trade.TRXTradeReport.TradeQuantity = TradeMap.Values.Sum(i => i.TRXTradeReport.TradeQuantity);
				trade.TRXTradeReport.TradePrice = trade.TRXTradeReport.TradeAmount / trade.TRXTradeReport.TradeQuantity;
				// For futures the average is divided by the contract multiplier when positive:
				// amount 600000 over quantity 2 with multiplier 300 gives 300000 / 300 = 1000.
				if (trade.Stock is EX_Future future)
				{
					if (future.ContactMultiplier > 0)
					{
						trade.TRXTradeReport.TradePrice /= future.ContactMultiplier;
					}
				}
				trade.RaisePropertyChanged(() => trade.TRXTradeReport);
			}
		}

		/// <summary>
		/// An algorithmic order counts as in transit when any child slice is not rejected,
		/// cancelled or filled; direct orders are tested on their own status.
		/// </summary>
		public bool HasInTransit()
		{
			// Only child slices are checked, so a parent order with no children is never in
			// transit whatever its own status.
			if (AlgoOrders.Any(i =>
				i.Children.Any(j =>
					  j.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED
					  && j.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
					  && j.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED)))
				return true;
			if (Orders.Any(i =>
				i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED
				&& i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
				&& i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED))
				return true;
			return false;
		}
	}
}
