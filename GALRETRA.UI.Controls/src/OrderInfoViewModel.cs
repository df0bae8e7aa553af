/*
 * Maintains a live order list and its commands for a WPF order grid. The constructor subscribes to
 * DataCoach's batch and single order-report events, and Dispose removes both subscriptions. Every
 * incoming report goes through OnOrderReprot, which keeps parent or non-parent orders according to
 * TradeType, then applies the caller's Filter and the SelectedOrderFilter status check. It skips
 * OrderIDs already recorded in dicOrderInfo and inserts new orders at the top of DataSource on the
 * UI thread. Choosing SelectedOrderInfo fills ChildrenOrder with its filtered children, and the
 * commands cancel, suspend or resume the checked rows or resubmit a cancelled order.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;
using com.galretra.api.impl;
using Prism.Commands;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALRETRA.UI.Net;
using GALRETRA.UI.Framework.Units;

namespace GALRETRA.UI.Controls
{
	[SuppressMessage(category: "Microsoft.Maintainability", checkId: "CA1506:AvoidExcessiveClassCoupling")]
	public class OrderInfoViewModel : BaseViewModel
	{
		/// <summary>
		/// Keyed by OrderID; an entry holds the price at which a cancelled order is to be
		/// resubmitted. OnCancelAndOrderToOrder reads and removes entries, and other code adds them
		/// through CancelAndOrderDicts.
		/// </summary>
		private readonly ConcurrentDictionary<long, CancelAndOrderItem> cancelAndOrderDicts = new ConcurrentDictionary<long, CancelAndOrderItem>();
		/// <summary>
		/// Holds the OrderIDs already inserted into DataSource; TryAdd here is what stops a
		/// repeated report for the same order from producing a second row. It is cleared together
		/// with DataSource on every rebuild.
		/// </summary>
		private readonly ConcurrentDictionary<long, OrderInfo> dicOrderInfo = new ConcurrentDictionary<long, OrderInfo>();
		private OrderFilter algoOrderChildFilterIndex;
		private ObservableCollection<OrderInfo> childrenOrder;
		private int count;
		private ObservableCollection<OrderInfo> dataSource;
		private Func<OrderInfo, bool> filter;
		private bool isChecked;
		private Visibility operationVisibility;
		private IEnumerable<OrderFilter> orderFilters;
		private OrderInfo selectedItem;
		private OrderFilter selectedOrderFilter;
		private OrderInfo selectedOrderInfo;
		private TradeType tradeType;


		/// <summary>
		/// filter is applied to every incoming report and may be null. The event subscriptions made
		/// here stay active until Dispose is called.
		/// </summary>
		public OrderInfoViewModel(Func<OrderInfo, bool> filter)
		{
			Filter = filter;
			OrderFilters = this.Enums<OrderFilter>();
			// There are two feeds: the batch event delivers lists, while the single event delivers
			// one report plus a DataOp and also runs the cancel-and-reorder check.
			DataCoach.Instance.SubEvent<OrderInfo>(OnTRXOrderReportList);
			DataCoach.Instance.SubSingleEvent<OrderInfo>(OnTRXOrderReport);
			SelectedAllCommand = new DelegateCommand<object>(OnSelectedAll);
			ReverseSelectedCommand = new DelegateCommand<object>(OnReverseSelected);
			CancelOrderCommand = new DelegateCommand<object>(OnCancelOrder);
			CancelAllOrderCommand = new DelegateCommand<object>(OnCancelAllOrder);
			CancelChildOrderCommand = new DelegateCommand<object>(OnCancelChildOrder);
			CancelAllChildOrderCommand = new DelegateCommand<object>(OnCancelAllChildOrder);
			ExportCommand = new DelegateCommand<DataGrid>(OnExport);
			// Suspend and resume always act on the main DataSource, never on ChildrenOrder.
			SuspendAlgoOrderCommand = new RelayCommand(() => DoSuspendAlgoOrderCommand(DataSource));
			ResumeAlgoOrderCommand = new RelayCommand(() => DoResumeAlgoOrderCommand(DataSource));
			CancelAndOrderCommand = new DelegateCommand<object>(OnCancelAndOrder);
			Count = 0;
		}


		public OrderInfoType OrderInfoType { get => orderInfoType; set => Set(() => OrderInfoType, ref orderInfoType, value); }
		private OrderInfoType orderInfoType;

		public AccountType AccountType { get => accountType; set => Set(() => AccountType, ref accountType, value); }
		private AccountType accountType = AccountType.Stock;

		/// <summary>
		/// A change re-filters the children of SelectedOrderInfo immediately.
		/// </summary>
		public OrderFilter AlgoOrderChildFilterIndex
		{
			get => algoOrderChildFilterIndex;
			set
			{
				Set(() => AlgoOrderChildFilterIndex, ref algoOrderChildFilterIndex, value);
				FilterChildOrder();
			}
		}

		public Visibility ApprovalStatus { get => approvalStatus; set => Set(() => ApprovalStatus, ref approvalStatus, value); }
		private Visibility approvalStatus = Visibility.Collapsed;

		public Visibility OrderPanelVisibility { get => orderPanelVisibility; set => Set(() => OrderPanelVisibility, ref orderPanelVisibility, value); }
		private Visibility orderPanelVisibility;

		public ICommand CancelAllChildOrderCommand { get; }
		public ICommand CancelAllOrderCommand { get; private set; }
		public ICommand CancelAndOrderCommand { get; private set; }

		public ConcurrentDictionary<long, CancelAndOrderItem> CancelAndOrderDicts => cancelAndOrderDicts;

		public ICommand CancelChildOrderCommand { get; }
		public ICommand CancelOrderCommand { get; private set; }

		public ObservableCollection<OrderInfo> ChildrenOrder { get => childrenOrder; set => Set(() => ChildrenOrder, ref childrenOrder, value); }

		public int Count { get => count; set => Set(() => Count, ref count, value); }

		/// <summary>
		/// The collection is created on first read, so bindings and the ForEach calls never see
		/// null; assigning null gives a fresh empty collection on the next read.
		/// </summary>
		public ObservableCollection<OrderInfo> DataSource
		{
			get
			{
				if (dataSource == null)
				{
					dataSource = new ObservableCollection<OrderInfo>();
				}
				return dataSource;
			}
			set => Set(() => DataSource, ref dataSource, value);
		}

		public ICommand ExportCommand { get; private set; }

		/// <summary>
		/// When no filter was given, an accept-all predicate is returned, so OnOrderReprot can call
		/// Filter without a null check.
		/// </summary>
		public Func<OrderInfo, bool> Filter
		{
			get
			{
				if (filter == null)
				{
					return x => true;
				}
				return filter;
			}
			set => Set(() => Filter, ref filter, value);
		}

		/// <summary>
		/// Setting this copies the value to IsSelected on every order currently listed; orders
		/// inserted later keep their own flag.
		/// </summary>
		public bool IsChecked
		{
			get => isChecked;
			set
			{
				Set(() => IsChecked, ref isChecked, value);
				DataSource.ForEach(x => x.IsSelected = IsChecked);
			}
		}

		public Visibility OperationVisibility { get => operationVisibility; set => Set(() => OperationVisibility, ref operationVisibility, value); }

		public IEnumerable<OrderFilter> OrderFilters { get => orderFilters; set => Set(() => OrderFilters, ref orderFilters, value); }

		public RelayCommand ResumeAlgoOrderCommand { get; }

		public ICommand ReverseSelectedCommand { get; private set; }
		public ICommand SelectedAllCommand { get; private set; }

		public OrderInfo SelectedItem { get => selectedItem; set => Set(() => SelectedItem, ref selectedItem, value); }

		/// <summary>
		/// The list is rebuilt on change because CheckOrderFilter is applied only when orders are
		/// first added.
		/// </summary>
		public OrderFilter SelectedOrderFilter
		{
			get => selectedOrderFilter;
			set
			{
				Set(() => SelectedOrderFilter, ref selectedOrderFilter, value);
				Refresh();
			}
		}

		public OrderInfo SelectedOrderInfo
		{
			get => selectedOrderInfo;
			set
			{
				Set(() => SelectedOrderInfo, ref selectedOrderInfo, value);
				FilterChildOrder();
			}
		}

		public RelayCommand SuspendAlgoOrderCommand { get; }

		/// <summary>
		/// Unlike the other setters, this one raises no change notification.
		/// </summary>
		public TradeType TradeType
		{
			get => tradeType;
			set
			{
				tradeType = value;
				DataSource.Clear();
				dicOrderInfo.Clear();
				// TradeType decides parent versus child listing, so the list is rebuilt from the
				// cached reports. dicOrderInfo is cleared as well, so orders it already held are
				// added back.
				OnOrderReprot(DataCoach.Instance.GetDataList<OrderInfo>());
			}
		}

		/// <summary>
		/// Must be called when the view is discarded; otherwise DataCoach keeps delivering reports
		/// to this instance.
		/// </summary>
		public void Dispose()
		{
			DataCoach.Instance.UnSubEvent<OrderInfo>(OnTRXOrderReportList);
			DataCoach.Instance.UnSubSingleEvent<OrderInfo>(OnTRXOrderReport);
		}

		/// <summary>
		/// Exceptions from the rebuild are logged and shown as a toast rather than passed to the
		/// caller.
		/// </summary>
		public void Refresh()
		{
			try
			{
				DataSource.Clear();
				dicOrderInfo.Clear();
				OnTRXOrderReportList(DataCoach.Instance.GetDataList<OrderInfo>());
			}
			catch (Exception ex)
			{
				AppLog.ShellLogger.Error(ex);
				Toast.Show(ex.Message);
			}
		}

		/// <summary>
		/// Returns true, meaning the operation may go ahead, when the list is null or empty, when
		/// no order is a strategy order, when the user answers Yes, or when the check throws. A
		/// strategy order here has Market Unknown_Destination and a non-blank StrategyID.
		/// </summary>
		private bool CanCancelByStrategy(List<OrderInfo> orderInfos)
		{
			try
			{
				if (orderInfos == null || orderInfos.IsNullOrEmpty())
				{
					return true;
				}
				// Each TRXOrderReport is cast to TRXOrderReportEx; a report of another type makes
				// Cast throw InvalidCastException, and the catch below then returns true.
				var hasStrategyOrder = orderInfos.Select(x => x.TRXOrderReport).Cast<TRXOrderReportEx>().ToList().Any(x => x.Market == TRXMarket.Unknown_Destination && !string.IsNullOrWhiteSpace(x.StrategyID));
				if (hasStrategyOrder)
				{
					var r = MessageBoxEx.Show("包含策略单，是否继续操作?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
					if (r == MessageBoxResult.Yes)
					{
						return true;
					}
					return false;
				}
				// 如果所有的都不是策略单
				return true;
			}
			catch (Exception ex)
			{
				AppLog.ShellLogger.Error("撤单", ex);
				return true;
			}
		}

		/// <summary>
		/// Status test for the main list, driven by SelectedOrderFilter; any value other than
		/// Suspend, OnTheWay or Completed lets every status through. For example, with OnTheWay a
		/// PARTIALLY_FILLED report passes and a FILLED one does not.
		/// </summary>
		private bool CheckOrderFilter(TRXOrderReport orderInfo)
		{
			switch (SelectedOrderFilter)
			{
				case OrderFilter.Suspend:
					return orderInfo.OrderStatus == TRXOrderStatus.SUSPENDED;

				case OrderFilter.OnTheWay:
					return (orderInfo.OrderStatus == TRXOrderStatus.NEW || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED ||
							orderInfo.OrderStatus == TRXOrderStatus.PENDING_NEW);

				case OrderFilter.Completed:
					return (orderInfo.OrderStatus == TRXOrderStatus.FILLED ||
							orderInfo.OrderStatus == TRXOrderStatus.CANCELED ||
							orderInfo.OrderStatus == TRXOrderStatus.REJECTED ||
							orderInfo.OrderStatus == TRXOrderStatus.CANCELED);

				default:
					return true;
			}
		}

		/// <summary>
		/// Sends one resume request per checked order whose status is SUSPENDED and silently skips
		/// other checked orders. A toast appears only when no order qualifies, and an empty list
		/// returns without one.
		/// </summary>
		private void DoResumeAlgoOrderCommand(ObservableCollection<OrderInfo> orderInfos)
		{
			if (orderInfos.IsEmpty())
			{
				return;
			}

			var temp = orderInfos.Where(i => i.IsSelected.GetValueOrDefault() && i.TRXOrderReport.OrderStatus == TRXOrderStatus.SUSPENDED);
			if (!temp.IsEmpty())
			{
				foreach (var orderInfo in temp)
				{
					HttpChannel.ResumeAlgoOrder(new TRXAlgoOrderResumeRequest()
					{
						TradeUnit = orderInfo.TRXOrderReport.TradeUnit,
						OrderID = orderInfo.OrderID,
					});
				}
			}
			else
			{
				Toast.Show("未选中任何[可恢复委托]");
			}
		}

		/// <summary>
		/// Only checked orders outside SUSPENDED, CANCELED, FILLED, NEW and REJECTED qualify, so
		/// PARTIALLY_FILLED or PENDING_NEW pass. One request is sent per order and the results are
		/// not checked.
		/// </summary>
		private void DoSuspendAlgoOrderCommand(ObservableCollection<OrderInfo> orderInfos)
		{
			if (orderInfos.IsEmpty())
			{
				return;
			}

			var temp = orderInfos.Where(i => i.IsSelected.GetValueOrDefault() &&
				i.TRXOrderReport.OrderStatus != TRXOrderStatus.SUSPENDED &&
				i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED &&
				i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED &&
				i.TRXOrderReport.OrderStatus != TRXOrderStatus.NEW &&
				i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED &&
				i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED);
			if (!temp.IsEmpty())
			{
				foreach (var orderInfo in temp)
				{
					HttpChannel.SuspendAlgoOrder(new TRXAlgoOrderSuspendRequest()
					{
						TradeUnit = orderInfo.TRXOrderReport.TradeUnit,
						OrderID = orderInfo.OrderID,
					});
				}
			}
			else
			{
				Toast.Show("未选中任何[可挂起委托]");
			}
		}

		/// <summary>
		/// Builds a new ChildrenOrder collection each time, sorted newest OrderTime first. It uses
		/// the same status groups as CheckOrderFilter but takes the choice from
		/// AlgoOrderChildFilterIndex, and a null selection sets ChildrenOrder to null.
		/// </summary>
		private void FilterChildOrder()
		{
			if (SelectedOrderInfo == null)
			{
				ChildrenOrder = null;
			}
			else
			{
				ChildrenOrder = SelectedOrderInfo.Children.Where(i =>
				 {
					 switch (AlgoOrderChildFilterIndex)
					 {
						 case OrderFilter.Suspend:
							 return i.TRXOrderReport.OrderStatus == TRXOrderStatus.SUSPENDED;

						 case OrderFilter.OnTheWay:
							 return i.TRXOrderReport.OrderStatus == TRXOrderStatus.NEW ||
									 i.TRXOrderReport.OrderStatus == TRXOrderStatus.PENDING_NEW ||
									 i.TRXOrderReport.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED;

						 case OrderFilter.Completed:
							 return i.TRXOrderReport.OrderStatus == TRXOrderStatus.FILLED ||
									 i.TRXOrderReport.OrderStatus == TRXOrderStatus.CANCELED ||
									 i.TRXOrderReport.OrderStatus == TRXOrderStatus.REJECTED ||
									 i.TRXOrderReport.OrderStatus == TRXOrderStatus.CANCELED;

						 default:
							 return true;
					 }
				 }).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToObservableCollection();
			}
		}

		/// <summary>
		/// Passes every child, checked or not, to BusinessHelper.CancelOrder along with a prompt
		/// string.
		/// </summary>
		private void OnCancelAllChildOrder(object o)
		{
			// Nothing is done when no SelectedOrderInfo is set.
			if (SelectedOrderInfo == null)
			{
				return;
			}
			// Unlike the main-list cancels, child cancels skip the strategy-order warning.
			BusinessHelper.CancelOrder(SelectedOrderInfo.Children.ToList(), "撤销全部订单?");
			// All children are unchecked whatever CancelOrder did.
			SelectedOrderInfo.Children.ToList().ForEach(x => x.IsSelected = false);
		}

		/// <summary>
		/// Cancels every listed order, not only the checked ones; the strategy check and the cancel
		/// use the same snapshot list.
		/// </summary>
		private void OnCancelAllOrder(object o)
		{
			var orders = DataSource.ToList();
			if (!CanCancelByStrategy(orders))
			{
				return;
			}
			BusinessHelper.CancelOrder(orders, "撤销全部订单?");
			DataSource.ToList().ForEach(x => x.IsSelected = false);
		}

		/// <summary>
		/// Acts on SelectedItem, not on the IsSelected checkboxes. The modal dialog opens only
		/// after OrderHelper.CheckCancelOrderInfo accepts the order and the strategy check passes,
		/// and it receives this view model.
		/// </summary>
		private void OnCancelAndOrder(object o)
		{
			if (SelectedItem == null)
			{
				return;
			}
			if (!OrderHelper.CheckCancelOrderInfo(SelectedItem))
			{
				Toast.Show("当前状态无法撤补");
				return;
			}
			if (!CanCancelByStrategy(new List<OrderInfo> { SelectedItem }))
			{
				return;
			}
			var view = new CancelAndOrderView(this.SelectedItem, this)
			{
				Owner = Application.Current.MainWindow
			};
			view.ShowDialog();
		}

		/// <summary>
		/// Runs for each single report. A new order is sent only when the OrderID has an entry, the
		/// report is CANCELED, LeavesQty is non-zero and the stored price is non-zero. The order
		/// copies instrument, side and flags from the report and is a LIMIT at the stored price for
		/// the remaining quantity. For example, an order of 10 with 3 filled that is then cancelled
		/// shows LeavesQty 7, giving a limit order for 7.
		/// </summary>
		private void OnCancelAndOrderToOrder(OrderInfo orderInfo)
		{
			try
			{
				lock (this)
				{
					if (!CancelAndOrderDicts.TryGetValue(orderInfo.OrderID, out CancelAndOrderItem cancelAndOrder))
					{
						return;
					}
					if (cancelAndOrder == null)
					{
						return;
					}
					if (orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED)
					{
						return;
					}
					if (orderInfo.TRXOrderReport.LeavesQty == 0 || cancelAndOrder.OrderPrice.DoubleEquals(0))
					{
						return;
					}
					var order = new TRXSingleOrder();
					order.TradeUnit = orderInfo.TRXOrderReport.TradeUnit;
					order.Symbol = orderInfo.TRXOrderReport.Symbol;
					order.HedgeFlag = orderInfo.TRXOrderReport.HedgeFlag;
					order.Market = orderInfo.TRXOrderReport.Market;
					order.Side = orderInfo.TRXOrderReport.Side;
					order.OpenClose = orderInfo.TRXOrderReport.OpenClose;
					order.PriceType = TRXPriceType.LIMIT;
					order.Price = cancelAndOrder.OrderPrice;
					order.Quantity = (long)orderInfo.TRXOrderReport.LeavesQty;
					// The entry is removed before sending and the lock is held throughout, so a
					// second CANCELED report for the same OrderID finds no entry and sends
					// nothing.
					CancelAndOrderDicts.TryRemove(orderInfo.OrderID, out CancelAndOrderItem removed);
					HttpChannel.NormalFutureOrder(order);
				}
			}
			catch (Exception ex)
			{
				AppLog.ShellLogger.Error("撤补", ex);
			}
		}

		/// <summary>
		/// Cancels only the checked children of SelectedOrderInfo, then unchecks all of them.
		/// </summary>
		private void OnCancelChildOrder(object o)
		{
			BusinessHelper.CancelOrder(SelectedOrderInfo?.Children.Where(x => x.IsSelected.GetValueOrDefault()).ToList(), "撤销选中订单?");
			SelectedOrderInfo?.Children.ToList().ForEach(x => x.IsSelected = false);
		}

		/// <summary>
		/// Cancels the checked rows of the main list after the strategy check, then unchecks every
		/// row.
		/// </summary>
		private void OnCancelOrder(object o)
		{
			var removeOrders = DataSource.Where(x => x.IsSelected.GetValueOrDefault()).ToList();
			if (!CanCancelByStrategy(removeOrders))
			{
				return;
			}
			BusinessHelper.CancelOrder(DataSource.Where(x => x.IsSelected.GetValueOrDefault()).ToList(), "撤销选中订单?");
			DataSource.ToList().ForEach(x => x.IsSelected = false);
		}

		/// <summary>
		/// When the grid's Tag is a string, the file name becomes Tag_yyyyMMdd_HHmmss from the
		/// current time; otherwise a fixed default name is used.
		/// </summary>
		private void OnExport(DataGrid obj)
		{
			string filename = "导出";
			if ((obj.Tag as string) != null)
			{
				filename = string.Format("{0}_{1:yyyyMMdd_HHmmss}", obj.Tag as string, DateTime.Now);
			}
			ExcelHelper.ExportData(obj, filename, null);
		}

		/// <summary>
		/// Shared intake for both event feeds and for the rebuilds triggered by Refresh and
		/// TradeType.
		/// </summary>
		private void OnOrderReprot(List<OrderInfo> obj)
		{
			if (obj.IsEmpty())
			{
				return;
			}
			var newOrders = new List<OrderInfo>();
			foreach (var orderInfo in obj)
			{
				// Non-parent orders are kept when TradeType is its default value (Normal) and
				// algo parent orders otherwise, so changing TradeType flips which half of the
				// reports is listed.
				if (orderInfo.TRXOrderReport.IsParentOrder != (TradeType == default(TradeType)))
				{
					if (Filter(orderInfo))
					{
						// dicOrderInfo records only orders that also pass the status filter, so an
						// order dropped by it is added once a later report moves it into the filter.
						// An already listed order stays in the list until Refresh clears the
						// dictionary.
						if (CheckOrderFilter(orderInfo.TRXOrderReport))
						{
							if (dicOrderInfo.TryAdd(orderInfo.OrderID, orderInfo))
							{
								newOrders.Add(orderInfo);
							}
						}
					}
				}
			}
			// New orders are sorted by ascending OrderID and then each is inserted at index 0, so
			// the highest OrderID ends on top. A batch 5, 3, 9 sorts to 3, 5, 9 and shows as 9, 5,
			// 3 above the older rows.
			newOrders = newOrders.OrderBy(x => x.OrderID).ToList();
			// DataSource changes only in this posted UI-thread action, while dicOrderInfo is
			// updated at once, so a duplicate that arrives before the insert runs is still
			// rejected.
			DispatcherHelper.ASyncUI(() =>
			{
				newOrders.ForEach(x => DataSource.Insert(0, x));
				Count = DataSource.Count;
			});
		}

		/// <summary>
		/// IsSelected is a nullable bool, and negating null gives null, so rows with no value stay
		/// without one.
		/// </summary>
		private void OnReverseSelected(object o)
		{
			DataSource.ToList().ForEach(x => x.IsSelected = !x.IsSelected);
		}

		private void OnSelectedAll(object o)
		{
			DataSource.ToList().ForEach(x => x.IsSelected = true);
		}

		/// <summary>
		/// Intake runs first, then the cancel-and-reorder check on the same report.
		/// </summary>
		private void OnTRXOrderReport(OrderInfo arg1, DataOp? arg2)
		{
			OnOrderReprot(new List<OrderInfo> { arg1 });
			OnCancelAndOrderToOrder(arg1);
		}

		/// <summary>
		/// Refresh also calls this with DataCoach's cached list.
		/// </summary>
		private void OnTRXOrderReportList(List<OrderInfo> obj)
		{
			OnOrderReprot(obj);
		}
	}
}
