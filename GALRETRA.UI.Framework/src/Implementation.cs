/*
 * Groups order reports into baskets keyed by BasketID and exposes each basket as a bindable view
 * model with its orders, trades, progress and summary text. UpdateImplementationOrder is the entry
 * point: it finds or creates the basket for an incoming order and then calls AddOrder. AddOrder
 * stores the order once per OrderID and then requests a refresh. Each refresh request flips
 * DescriptionDelay, whose callback rebuilds Description, TradeDescription, Progress and the
 * auto-cancel list. The static maps and locks are shared by every basket in the process.
 */
using Newtonsoft.Json;

using GALRETRA.UI.Utility;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Structs;
using com.galretra.api;
using com.galretra.api.impl;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Chloe.Annotations;
using System.Runtime.ExceptionServices;
using System.Security;

namespace GALRETRA.UI.Framework
{
	public class Implementation : Selectable<OrderInfo>
	{
		/// <summary>
		/// One Implementation per BasketID across the process; UpdateImplementationOrder uses
		/// TryAdd on it so only one created instance is ever inserted into the caller's list.
		/// </summary>
		private static readonly ConcurrentDictionary<Int32, Implementation> basketHasMap = new ConcurrentDictionary<Int32, Implementation>();
		private static readonly Object basketLocker = new Object();

		/// <summary>
		/// Per-basket lock objects handed out by GetOrAdd, so orders for different baskets are
		/// processed in parallel while orders for the same basket are serialized.
		/// </summary>
		private static ConcurrentDictionary<int, object> locks = new ConcurrentDictionary<int, object>();

		/// <summary>
		/// Deduplicates this basket's orders by OrderID, so a repeated report never adds a second
		/// entry to Children or ItemsSource.
		/// </summary>
		private readonly ConcurrentDictionary<Int64, OrderInfo> OrderInfoHasMap = new ConcurrentDictionary<Int64, OrderInfo>();

		public Implementation()
		{
			// The callback does every recomputation in one pass; SetDescription and SetProgress
			// only flip the value to request it.
			DescriptionDelay = new DelayNotification<bool>(b => {
				InternalSetDescription();
				InternalSetProgress();
				SetAutoCancelOrders(this);
			}, false, 300, true);
			// Flipping once in the constructor requests the first computation before any order
			// arrives.
			DescriptionDelay.Value = !DescriptionDelay.Value;
		}

		public static bool IsTrackCancel { get; set; }
		public Int32 AccountID { get; set; }

        /// <summary>
        /// Resolves account and then product on every read; null when AccountID is not positive or
        /// either lookup finds nothing.
        /// </summary>
        public Tuple<CsrProduct, CsrAccount> AccountProduct {
			get {
				if (AccountID <= 0)
					return null;

				CsrAccount account = DataCoach.Instance.GetAccount(AccountID);
				if (account == null)
					return null;

				CsrProduct product = DataCoach.Instance.GetProduct(account.ProductID);
				if (product == null)
					return null;

				return new Tuple<CsrProduct, CsrAccount>(product, account);
			}
		}

		public TRXAlgoParameters AlgoParameters => Children.FirstOrDefault()?.TRXOrderReport.AlgoParameters;

		private Brush approvalBrush;
		public Brush ApprovalBrush {
			get { return approvalBrush; }
			set => Set(() => ApprovalBrush, ref approvalBrush, value);
		}

		private TRXApprovalStatus approvalStatus;
		/// <summary>
		/// The setter also recolours ApprovalBrush, so bindings to the brush follow status changes
		/// without extra code.
		/// </summary>
		public TRXApprovalStatus ApprovalStatus {
			get { return approvalStatus; }
			set {
				Set(() => ApprovalStatus, ref approvalStatus, value);
				ApprovalBrush = value.ToBrush();
			}
		}

		private Visibility approvalVisibility;
		public Visibility ApprovalVisibility {
			get { return approvalVisibility; }
			set => Set(() => ApprovalVisibility, ref approvalVisibility, value);
		}

		private List<OrderInfo> autoCancelOrders;
		public List<OrderInfo> AutoCancelOrders {
			get { return autoCancelOrders; }
			set => Set(() => AutoCancelOrders, ref autoCancelOrders, value);
		}

		private Visibility autoCancelVisibility = Visibility.Collapsed;
		public Visibility AutoCancelVisibility {
			get { return autoCancelVisibility; }
			set => Set(() => AutoCancelVisibility, ref autoCancelVisibility, value);
		}

		public Int32 BasketID { get; set; }

		private int queryCount;
		private string basketName = "篮子";
		public string BasketName {
			get {
				// Lookups repeat only while the field still holds the placeholder name and fewer
				// than five have been made; the history entry is matched on BasketID against this
				// basket's OrderID.
				if(basketName == "篮子" && queryCount < 5) {
					basketName = DataCoach.Instance.GetDataList<BasketOrderHistory>()?.FirstOrDefault(i => i.BasketID == OrderID)?.BasketName;
					queryCount++;
				}

				// An empty lookup result falls back to the placeholder name on return.
				if (basketName.IsEmpty())
					return "篮子";

				return basketName;
			}
		}

		[NotMapped]
		public BasketType BasketType => IsAlgo ? BasketType.Algo : BasketType.Noraml;

		public Visibility ChildVisibility => IsAlgo ? Visibility.Visible : Visibility.Collapsed;

		public Int32 ClientBasketID { get; set; }
		private string description;
		public string Description {
			get { return description; }
			set => Set(() => Description, ref description, value);
		}

		private Boolean isAlgo;
		public Boolean IsAlgo {
			get { return isAlgo; }
			// Switches the quantity column header between the algo and plain forms and raises
			// change events for the derived BasketType and ChildVisibility.
			set {
				Set(() => IsAlgo, ref isAlgo, value);
				QuantityHeader = (value ? "在途量/订单量" : "订单量");
				RaisePropertyChanged("IsAlgo");
				RaisePropertyChanged(() => BasketType);
				RaisePropertyChanged(() => ChildVisibility);
			}
		}

		public Boolean IsPlaying => Children.All(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED || i.TRXOrderReport.OrderStatus == TRXOrderStatus.REJECTED);

		private Boolean isUnComplete;
		public Boolean IsUnComplete {
			get { return isUnComplete; }
			// Clears child selection and rebuilds the visible list through ChildrenPredicate,
			// newest TransactTime first, so toggling the filter never leaves a hidden order
			// selected.
			set {
				Set(() => IsUnComplete, ref isUnComplete, value);
				Children.ForEach(i => i.IsSelected = false);
				ItemsSource = Children.Where(ChildrenPredicate).OrderByDescending(i => i.TRXOrderReport?.TransactTime).ToDispatcherObservableCollection();
			}
		}

		private IList<OrderInfo> itemsSource = new List<OrderInfo>();
		public IList<OrderInfo> ItemsSource {
			get { return itemsSource; }
			set => Set(() => ItemsSource, ref itemsSource, value);
		}

		public Int64 OrderID { get; set; }

		private CsrProduct product;
		public CsrProduct Product {
			get { return product; }
			set {
				product = value;
				// The approval column is shown only for products managed in Advisor mode.
				ApprovalVisibility = value?.ManageModel == ManageModel.Advisor ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Formats as ShortName(AccountID); empty when the account or product cannot be resolved.
		/// </summary>
		public string ProductName => AccountProduct == null ? string.Empty : $"{AccountProduct.Item1?.ShortName}({AccountProduct.Item2?.AccountID})";

		private double progress;
		public double Progress {
			get {
				// Clamps values just under 1 to 0.9999, so a basket that is not fully filled never
				// reads as complete; 0.99995 is reported as 0.9999 while exactly 1 passes through.
				if (progress > 0.9999 && progress < 1)
					return 0.9999;
				return progress;
			}
			set => Set(() => Progress, ref progress, value);
		}

		private string quantityHeader;
		public string QuantityHeader {
			get { return quantityHeader; }
			set => Set(() => QuantityHeader, ref quantityHeader, value);
		}

		private OrderInfo selectedOrderInfo;
		public OrderInfo SelectedOrderInfo {
			get { return selectedOrderInfo; }
			// Clears the flag on the old selection before storing the new one, and recomputes the
			// auto-cancel list because that list is filtered by the selected order's symbol.
			set {
				if (selectedOrderInfo != null)
					selectedOrderInfo.IsItemSelected = false;
				Set(() => SelectedOrderInfo, ref selectedOrderInfo, value);
				SetAutoCancelOrders(this);
				if (selectedOrderInfo != null)
					selectedOrderInfo.IsItemSelected = true;
			}
		}

		private int taskCount;
		public int TaskCount {
			get { return taskCount; }
			set => Set(() => TaskCount, ref taskCount, value);
		}

		private int taskLeftCount;
		public int TaskLeftCount {
			get { return taskLeftCount; }
			set => Set(() => TaskLeftCount, ref taskLeftCount, value);
		}

		private string tradeDescription;
		public string TradeDescription {
			get { return tradeDescription; }
			set => Set(() => TradeDescription, ref tradeDescription, value);
		}

		private IList<TradeReport> tradeReportList = new List<TradeReport>();
		public IList<TradeReport> TradeReportList {
			get { return tradeReportList; }
			set => Set(() => TradeReportList, ref tradeReportList, value);
		}


		public Visibility UnChildVisibility => IsAlgo ? Visibility.Collapsed : Visibility.Visible;

		public override Boolean IsItemSelected {
			get {
				return base.IsItemSelected;
			}
			set {
				base.IsItemSelected = value;
				// Swaps both lists between a plain List while selected and a
				// DispatcherObservableCollection otherwise; the work runs on a pool thread under
				// the same lock AddOrder takes, so an Add never lands on a list mid-swap.
				Task.Run(() => {
					    lock(this) {
							if (value) {
								ItemsSource = new List<OrderInfo>(ItemsSource);
								TradeReportList = new List<TradeReport>(TradeReportList);
							} else {
								ItemsSource = new DispatcherObservableCollection<OrderInfo>(ItemsSource);
								TradeReportList = new DispatcherObservableCollection<TradeReport>(TradeReportList);
							}
						}
					});
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException for an ID not in this basket; use ContainsOrder to check
		/// first.
		/// </summary>
		public OrderInfo this[Int64 orderID] => OrderInfoHasMap[orderID];

		/// <summary>
		/// Static so callers can refresh any basket; it returns at once unless IsTrackCancel is
		/// set, and logs rather than throws on failure.
		/// </summary>
		public static void SetAutoCancelOrders (Implementation basket) {
			try {
				if (!IsTrackCancel)
					return;
				// Snapshots Children with ToArray before flattening every child's BatchOrderMap
				// values, so concurrent adds do not break the enumeration.
				var orderInfos = basket.Children.ToArray().Where(i => i.BatchOrderMap.Any()).SelectMany(i => i.BatchOrderMap.Values).ToList();
				// The panel is shown only when at least one batch entry is a TRXOrderReportEx
				// whose StrategyID starts with the AutoCancel: prefix.
				if (orderInfos.Any(i => i is TRXOrderReportEx && !((TRXOrderReportEx)i).StrategyID.IsEmpty() && ((TRXOrderReportEx)i).StrategyID?.StartsWith("AutoCancel:") == true)) {
					// Keeps entries whose Symbol matches the selected order's symbol, wraps each
					// in a new OrderInfo and sorts by OrderID, highest first.
					basket.AutoCancelOrders = orderInfos.Where(i => !IsTrackCancel || i.Symbol == basket.SelectedOrderInfo?.TRXOrderReport.Symbol).Select(i => new OrderInfo(i, null)).OrderByDescending(i => i.OrderID).ToList();
					basket.AutoCancelVisibility = Visibility.Visible;
				} else {
					basket.AutoCancelVisibility = Visibility.Collapsed;
				}				
			} catch (Exception e) {
				AppLog.ShellLogger.Error(e);
			}
		}
		public static void UpdateImplementationOrder (IList<Implementation> implementations, OrderInfo item) {
			// A null item or a BasketID of zero or below is ignored, since the lifted comparison
			// yields false.
			if (!(item?.BasketID > 0))
				return;
			lock (locks.GetOrAdd(item.BasketID,new object())) {
				Implementation implementation = null;
				if (!basketHasMap.TryGetValue(item.BasketID, out implementation)) {
					// Basket fields are taken from the first order seen for that BasketID; a
					// missing account makes the product lookup use ID 0.
					implementation = new Implementation {
						BasketID = item.BasketID,
						OrderID = item.TRXOrderReport.ClientOrderID,
						AccountID = item.TRXOrderReport.TradeUnit,
						IsAlgo = item.TRXOrderReport.IsParentOrder || item.TRXOrderReport.IsChildOrder,
						ClientBasketID = item.TRXOrderReport.ClientBasketID,
						Product = DataCoach.Instance.GetProduct( DataCoach.Instance.GetAccount(item.TRXOrderReport.TradeUnit) ?.ProductID ?? 0),
						ApprovalStatus = item.TRXOrderReport.ApprovalStatus
					};

					if (basketHasMap.TryAdd(item.BasketID, implementation)) {
						
						// Only a newly created basket that is pending approval triggers the window
						// flash and sound, and only for approval users.
						if (item.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL && LoginInfo.IsApprovalUser) {
							DispatcherHelper.CheckBeginInvokeOnUI(() => {
								WindowExtend.FlashWindow(Application.Current.MainWindow, FalshType.BoardcastCaption | FalshType.Timer);
							});
							// 播放审核的声音
							WavHelper.Play(WavType.Approval);
						}
						// Per-basket locks do not stop two different baskets inserting at once, so
						// the shared list insert needs this global lock.
						lock (basketLocker) {
							implementations.Insert(0, implementation);
						}
					}
				} else {
					// An existing basket only refreshes its approval status from the latest
					// report.
					implementation.ApprovalStatus = item.TRXOrderReport.ApprovalStatus;
				}
				implementation.AddOrder(item);
			}
		}
		public void AddOrder(OrderInfo orderInfo)
		{
			lock (this) {
				// Registers the order in the static map on OrderInfo as well; the first entry
				// stored for an OrderID is kept.
				OrderInfo.OrderInfoHasMap.TryAdd(orderInfo.OrderID, orderInfo);
				if (OrderInfoHasMap.TryAdd(orderInfo.OrderID, orderInfo)) {
					Children.Add(orderInfo);
					if (ChildrenPredicate(orderInfo))
						ItemsSource.Add(orderInfo);
				}
				// A refresh is requested even for a duplicate order, so updated report fields
				// still reach the summary and progress.
				SetProgress();
				SetDescription();
			}
		}

		public Boolean ContainsOrder(Int64 orderID) => OrderInfoHasMap.ContainsKey(orderID);

	    readonly DelayNotification<bool> DescriptionDelay;

		public void InternalSetDescription()
		{
			try
			{
				// Works on copies of Children and TradeReportList so the text is built from a
				// stable snapshot.
				var orderInfos = Children.ToList();
				var tradeReports = TradeReportList.ToList();
				var description = $"合计:[{orderInfos.Count}]笔   ";
				// Appends one status and count pair per order status in status order; five orders
				// with three in one status and two in another give the total [5] followed by [3]
				// and [2].
				description = orderInfos.OrderBy(i => i.TRXOrderReport.OrderStatus).GroupBy(i => i.TRXOrderReport.OrderStatus).Aggregate(description, 
                    (current, item) => current + $"{item.Key.GetDescription()}:[{item.Count()}]笔   ");
				Description = description;
                // Trade summary is the trade count plus, per Side, the summed TradeAmount with two
                // decimals; entries without a TRXTradeReport are skipped.
                TradeDescription = $"合计:[{tradeReports.Count:N0}]笔  " +
				                   $"{string.Join("  ", tradeReports.Where(i => i?.TRXTradeReport != null).GroupBy(i => i.TRXTradeReport.Side).Select(i => $"{i.Key.GetDescription()}金额:[{i.Sum(j => j.TRXTradeReport.TradeAmount):N2}]元"))}";
            }
			catch (Exception e)
			{
				AppLog.ShellLogger.Error(e);
            }
        }

        private Boolean ChildrenPredicate(OrderInfo orderInfo)
		{
			// With the incomplete filter off, any order with a positive OrderID is shown; with it
			// on, only orders with quantity left, e.g. 1000 ordered and 400 filled.
			if (!IsUnComplete)
				return orderInfo.OrderID > 0;
			return orderInfo.TRXOrderReport.Quantity > orderInfo.TRXOrderReport.CumQty;
		}

		private void InternalSetProgress()
		{
			try
			{
				var orderInfos = Children.ToArray();
				// Ratio of summed filled quantity to summed order quantity over all children; 300
				// filled of 1000 gives 0.3.
				Progress = (double)orderInfos.Sum(i => i.TRXOrderReport.CumQty) / orderInfos.Sum(i => i.TRXOrderReport.Quantity);
			}
			catch (Exception e)
			{
				AppLog.ShellLogger.Error(e);
			}
		}
		private void SetDescription()
		{
			// Flipping the value makes each call a change, so every request reaches the delayed
			// callback.
			DescriptionDelay.Value = !DescriptionDelay.Value;
        }

		private void SetProgress()
		{
			// Shares DescriptionDelay with SetDescription, so progress and description are always
			// recomputed together.
			DescriptionDelay.Value = !DescriptionDelay.Value;
		}
	}
}
