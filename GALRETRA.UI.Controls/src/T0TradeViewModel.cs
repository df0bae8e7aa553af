/*
 * View model for a panel with one buy and one sell order item that are linked to each other, plus
 * the stock accounts and, for the selected account, its balance, positions, filtered order list
 * and the trades of those orders. Selecting an account reloads everything from DataCoach
 * snapshots, and after that the subscribed order, trade, position and balance events update the
 * lists one item at a time, marshalling list changes onto the UI thread. The orderIds set ties
 * these together: CheckOrder uses it to skip orders already listed, and trades are shown only if
 * their OrderID is in it, so an order must be listed before its fills appear. The cancel commands
 * send requests through HttpChannel, and rows leave the list only when the matching canceled
 * report arrives.
 */
using Chloe;
using com.galretra.api;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class T0TradeViewModel : GALRETRA.UI.CSS.NotifyPropertyChanged
    {
        /// <summary>
        /// IDs of the orders currently in OrderReports; it serves both as the duplicate filter in
        /// CheckOrder and as the filter that decides which trades are shown.
        /// </summary>
        private HashSet<long> orderIds = new HashSet<long>();
        /// <summary>
        /// Trades of listed orders grouped by (symbol, market, side), which the summary rows are
        /// computed from; SetTrades replaces it only in summary mode, while ApplyTradeReport
        /// appends to it in either mode.
        /// </summary>
        private Dictionary<(string, TRXMarket, TRXSide), List<TRXTradeReport>> tradeMap = new Dictionary<(string, TRXMarket, TRXSide), List<TRXTradeReport>>();
        private readonly T0Trade trade;
        /// <summary>
        /// Setting must be loaded before the items are built because each item receives it, and
        /// Orders must exist before SelectedAccount is assigned because the Balance setter loops
        /// over Orders.
        /// </summary>
        public T0TradeViewModel(T0Trade trade)
        {
            this.Setting = T0TradeSetting.Get();

            Orders = new List<T0TradeItem>
            {
                new T0TradeItem(TRXSide.BUY,Setting,this),
                new T0TradeItem(TRXSide.SELL,Setting,this)
            };
            // Each side keeps a reference to the opposite side.
            Orders[0].Other = Orders[1];
            Orders[1].Other = Orders[0];

            // Only stock accounts are offered; with none, SelectedAccount is null and the setter
            // falls back to account ID 0 for the balance lookup.
            Accounts = DataCoach.Instance.GetData<CsrAccount>().Where(i => i.AccountType == AccountType.Stock).ToList();
            SelectedAccount = Accounts.FirstOrDefault();
            SelectedOrder = this.Orders.FirstOrDefault();
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnOrderReport, false);
            DataCoach.Instance.SubSingleEvent<TRXTradeReport>(OnTradeReport, false);
            DataCoach.Instance.SubSingleEvent<TRXPosition>(OnPositionReport, false);
            DataCoach.Instance.SubSingleEvent<TRXBalance>(OnBalanceReport, false);
            this.trade = trade;
        }

        public T0TradeSetting Setting { get; set; }

        public List<CsrAccount> Accounts { get; set; }
        private CsrAccount selectedAccount;
        public CsrAccount SelectedAccount
        {
            get { return selectedAccount; }
            // Reloads all per-account data; the order list is filtered by CheckOrder, which reads
            // selectedAccount, so Set must run first.
            set
            {
                this.Set(ref selectedAccount, value);
                this.Balance = DataCoach.Instance.GetBalacne(value?.AccountID ?? 0) ?? new TRXBalance();
                this.Positions = DataCoach.Instance.GetData<TRXPosition>().Where(i => i.TradeUnit == value?.AccountID).Select(i => new TraSecPosition { TRXPosition = i }).ToObservableCollection() ?? new ObservableCollection<TraSecPosition>();
                this.OrderReports = DataCoach.Instance.GetData<OrderInfo>().Where(CheckOrder).OrderByDescending(i=>i.TRXOrderReport.OrderTime).ToObservableCollection() ?? new ObservableCollection<OrderInfo>();

                // orderIds is rebuilt from the new order list before SetTrades, which filters
                // trades by it, and CalculateAmount runs last because it sums the rebuilt
                // TradeReports.
                this.orderIds = new HashSet<long>(this.OrderReports.Select(i => i.OrderID));
                SetTrades();
                CalculateAmount();
            }
        }

        private TRXBalance balance;

        /// <summary>
        /// The balance is also pushed to both order items, so any replacement, including one from
        /// OnBalanceReport, reaches them.
        /// </summary>
        public TRXBalance Balance
        {
            get { return balance; }
            set
            {
                this.Set(ref balance, value);
                foreach (var item in Orders)
                {
                    item.Balance = value;
                }
            }
        }

        private ObservableCollection<TraSecPosition> positions;
        public ObservableCollection<TraSecPosition> Positions
        {
            get { return positions; }
            set
            {
                this.Set(ref positions, value);
            }
        }

        private ObservableCollection<OrderInfo> orderReports;

        public ObservableCollection<OrderInfo> OrderReports
        {
            get { return orderReports; }
            set
            {
                this.Set(ref orderReports, value);
            }
        }

        private ObservableCollection<TradeReport> tradeReports;
        public ObservableCollection<TradeReport> TradeReports
        {
            get { return tradeReports; }
            set
            {
                this.Set(ref tradeReports, value);
            }
        }
        private OrderInfo selectedOrderReport;

        public OrderInfo SelectedOrderReport
        {
            get { return selectedOrderReport; }
            set { this.Set(ref selectedOrderReport, value); }
        }

        /// <summary>
        /// Sum of TradeAmount over the shown trade rows, recomputed by CalculateAmount after the
        /// trade list changes.
        /// </summary>
        private double tradeAmount;

        public double TradeAmount
        {
            get { return tradeAmount; }
            set { this.Set(ref tradeAmount, value); }
        }

        public List<T0TradeItem> Orders { get; }

        private RelayCommand showHelpCommand;
        public ICommand ShowHelpCommand
        {
            get
            {
                if (showHelpCommand == null)
                {
                    showHelpCommand = new RelayCommand(ShowHelp);
                }
                return showHelpCommand;
            }
        }

        private RelayCommand settingCommand;
        public ICommand SettingCommand
        {
            get
            {
                if (settingCommand == null)
                {
                    settingCommand = new RelayCommand(PreSetting);
                }
                return settingCommand;
            }
        }

        private RelayCommand buyCommand;
        public ICommand BuyCommand
        {
            get
            {
                if (buyCommand == null)
                {
                    buyCommand = new RelayCommand(Buy);
                }
                return buyCommand;
            }
        }
        private RelayCommand sellCommand;
        public ICommand SellCommand
        {
            get
            {
                if (sellCommand == null)
                {
                    sellCommand = new RelayCommand(Sell);
                }
                return sellCommand;
            }
        }

        private RelayCommand canceLastCommand;
        public ICommand CanceLastCommand
        {
            get
            {
                if (canceLastCommand == null)
                {
                    canceLastCommand = new RelayCommand(CanceLast);
                }
                return canceLastCommand;
            }
        }

        private RelayCommand cancalAllCommand;
        public ICommand CancalAllCommand
        {
            get
            {
                if (cancalAllCommand == null)
                {
                    cancalAllCommand = new RelayCommand(CancalAll);
                }
                return cancalAllCommand;
            }
        }
        /// <summary>
        /// oldSelectedOrder keeps the last non-null selection, so clearing the selection does not
        /// erase it.
        /// </summary>
        private T0TradeItem selectedOrder;
        public T0TradeItem SelectedOrder
        {
            get { return selectedOrder; }
            set
            {
                if (value != null)
                {
                    this.oldSelectedOrder = value;
                }
                this.Set(ref selectedOrder, value);
            }
        }

        private T0TradeItem oldSelectedOrder;
        private RelayCommand doubleClickCommand;
        public ICommand DoubleClickCommand
        {
            get
            {
                if (doubleClickCommand == null)
                {
                    doubleClickCommand = new RelayCommand(DoubleClick);
                }
                return doubleClickCommand;
            }
        }

        private RelayCommand showPositionCommand;
        public ICommand ShowPositionCommand
        {
            get
            {
                if (showPositionCommand == null)
                {
                    showPositionCommand = new RelayCommand(ShowPosition);
                }
                return showPositionCommand;
            }
        }
        /// <summary>
        /// Read and written straight through the shared Setting object, so the choice persists in
        /// T0TradeSetting rather than in this view model.
        /// </summary>
        public bool ShowCompleteOrder
        {
            get
            {
                return this.Setting.ShowCompleteOrder;
            }
            set
            {
                this.Setting.ShowCompleteOrder = value;
                // Changing the setting rebuilds the order list. orderIds is cleared first so that
                // CheckOrder does not exclude the listed IDs, and is then rebuilt from the new
                // list.
                this.orderIds = new HashSet<long>();
                this.OrderReports = DataCoach.Instance.GetData<OrderInfo>().Where(CheckOrder).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToObservableCollection() ?? new ObservableCollection<OrderInfo>();
                this.orderIds = new HashSet<long>(this.OrderReports.Select(i => i.OrderID));
            }
        }

        /// <summary>
        /// The value lives in Setting, so the change notification is raised by hand before the
        /// trade rows are rebuilt in the newly chosen mode.
        /// </summary>
        public bool ShowTradesSummary
        {
            get
            {
                return this.Setting.ShowTradesSummary;
            }
            set
            {
                this.Setting.ShowTradesSummary = value;
                this.RaisePropertyChanged("ShowTradesSummary");
                SetTrades();
            }
        }
        /// <summary>
        /// Forwards only when the calling item is the selected one, so an unselected side cannot
        /// move text focus.
        /// </summary>
        internal void SelectPriceText(T0TradeItem t0TradeItem)
        {
            if (t0TradeItem == SelectedOrder)
            {
                this.trade.SelectPriceText();
            }
        }

        /// <summary>
        /// Both modes take every trade from all TRXTradeReportList entries whose OrderID is listed;
        /// summary mode also resets tradeMap and builds one row per group, while detail mode lists
        /// trades newest first.
        /// </summary>
        private void SetTrades()
        {
            if (ShowTradesSummary)
            {
                this.tradeMap = DataCoach.Instance.GetData<TRXTradeReportList>().SelectMany(i => i.Trades).Where(i => orderIds.Contains(i.OrderID))
                    .GroupBy(i => (i.Symbol, i.Market, i.Side)).ToDictionary(i => i.Key, i => i.ToList());

                this.TradeReports = tradeMap.Select(i => new TradeReport
                {
                    TRXTradeReport = Sum(i.Key, i.Value)
                }).ToObservableCollection();
            }
            else
            {
                this.TradeReports = DataCoach.Instance.GetData<TRXTradeReportList>().SelectMany(i => i.Trades).Where(i => orderIds.Contains(i.OrderID)).Select(i => new TradeReport { TRXTradeReport = i })
                    .OrderByDescending(i => i.TRXTradeReport.TradeTime).ToObservableCollection() ?? new ObservableCollection<TradeReport>();
            }
        }

        /// <summary>
        /// Builds a volume-weighted average price. For example, 100 at 10 and 300 at 12 give (1000
        /// + 3600) / 400 = 11.5 with quantity 400. Only the key fields, price and quantity are set
        /// on the result.
        /// </summary>
        private TRXTradeReport Sum((string symbol, TRXMarket market, TRXSide side) key, List<TRXTradeReport> reports)
        {
            return new TRXTradeReport
            {
                Symbol = key.symbol,
                Market = key.market,
                Side = key.side,
                TradePrice = reports.Sum(i => i.TradePrice * i.TradeQuantity) / reports.Sum(i => i.TradeQuantity),
                TradeQuantity = reports.Sum(i => i.TradeQuantity),
            };
        }

        /// <summary>
        /// Reports for other accounts are ignored; with no account selected the comparison is
        /// against null and never matches.
        /// </summary>
        private void OnBalanceReport(TRXBalance balance, GALRETRA.UI.Structs.DataOp? arg2)
        {
            if (balance.TradeUnit == this.SelectedAccount?.AccountID)
            {
                this.Balance = balance;
            }
        }

        /// <summary>
        /// An existing row matched on symbol, market and trade unit is updated in place, and a new
        /// position is appended on the UI thread; every order item whose Symbol matches also gets
        /// the new position.
        /// </summary>
        private void OnPositionReport(TRXPosition position, GALRETRA.UI.Structs.DataOp? arg2)
        {
            if (position.TradeUnit == this.SelectedAccount?.AccountID)
            {
                var pos = this.Positions.FirstOrDefault(i => i.TRXPosition.Symbol == position.Symbol && i.TRXPosition.Market == position.Market && i.TRXPosition.TradeUnit == position.TradeUnit);
                if (pos != null)
                {
                    pos.TRXPosition = position;
                }
                else
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        this.Positions.Add(new TraSecPosition { TRXPosition = position });
                    });
                }
                foreach (var item in this.Orders)
                {
                    if (item.Symbol == position.Symbol)
                    {
                        item.Position = position;
                    }
                }
            }
        }
        /// <summary>
        /// Rules: CANCELED orders are always rejected, FILLED ones only while completed orders are
        /// hidden, and an order must carry the "T0Trade" strategy ID, belong to the selected
        /// account and not be listed already. A later status report for a listed order therefore
        /// fails here, and its row object is not replaced.
        /// </summary>
        private bool CheckOrder(OrderInfo orderInfo)
        {
            if (!this.Setting.ShowCompleteOrder
                && orderInfo.TRXOrderReport.OrderStatus == TRXOrderStatus.FILLED)
            {
                return false;
            }
            return orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && orderInfo.TRXOrderReport.StrategyID == "T0Trade"
                             && orderInfo.TRXOrderReport.TradeUnit == this.SelectedAccount?.AccountID && !this.orderIds.Contains(orderInfo.OrderID);
        }

        /// <summary>
        /// Event callbacks are moved onto the UI thread before any shared state is touched.
        /// </summary>
        private void OnTradeReport(TRXTradeReport report, GALRETRA.UI.Structs.DataOp? arg2)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() => ApplyTradeReport(report));
        }

        /// <summary>
        /// Only fills of listed orders count. In summary mode an existing group row is replaced by
        /// a fresh Sum over all of that group's trades, and a new group gets the raw report as its
        /// first row. A BUY fill moves focus to the SELL side when FocusToReverseAfterTrade is set.
        /// </summary>
        private void ApplyTradeReport(TRXTradeReport report)
        {
            if (this.orderIds.Contains(report.OrderID))
            {
                var key = (report.Symbol, report.Market, report.Side);
                if (!this.tradeMap.ContainsKey(key))
                {
                    this.tradeMap.Add(key, new List<TRXTradeReport>());
                }
                this.tradeMap[key].Add(report);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    if (this.ShowTradesSummary)
                    {
                        var item = this.TradeReports.FirstOrDefault(i => i.TRXTradeReport.Symbol == key.Symbol && i.TRXTradeReport.Market == key.Market && i.TRXTradeReport.Side == key.Side);
                        if (item != null)
                        {
                            item.TRXTradeReport = Sum(key, this.tradeMap[key]);
                        }
                        else
                        {
                            this.TradeReports.Insert(0, new TradeReport { TRXTradeReport = report });
                        }
                    }
                    else
                    {
                        this.TradeReports.Insert(0, new TradeReport { TRXTradeReport = report });
                    }
                    CalculateAmount();
                });

                if (this.Setting.FocusToReverseAfterTrade)
                {
                    trade.ActiveOther(report.Side == TRXSide.BUY ? TRXSide.SELL : TRXSide.BUY);
                }
            }
        }

        /// <summary>
        /// Order events are applied on the UI thread, like trade events.
        /// </summary>
        private void OnOrderReport(OrderInfo report, GALRETRA.UI.Structs.DataOp? arg2)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() => ApplyOrderReport(report));
        }

        /// <summary>
        /// Accepted reports go to the top of the list; a canceled report, or a filled one while
        /// completed orders are hidden, removes the listed row instead. The ID stays in orderIds,
        /// so later fills for a removed order still count.
        /// </summary>
        private void ApplyOrderReport(OrderInfo report)
        {
            if (CheckOrder(report))
            {
                // The ID is added before the row is inserted, so later fills for this order are
                // matched to it.
                this.orderIds.Add(report.OrderID);
                // Insertion at index 0 keeps the list newest first, matching the initial
                // OrderByDescending on OrderTime.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.OrderReports.Insert(0, report);
                });
                if (this.Setting.FocusToReverseAfterOrder)
                {
                    trade.ActiveOther(report.TRXOrderReport.Side == TRXSide.BUY ? TRXSide.SELL : TRXSide.BUY);
                }
                if (this.Setting.ShowOrderSuccess)
                {
                    // Shows a confirmation message only when ShowOrderSuccess is on, and only for
                    // reports that pass CheckOrder.
                    MessageBoxEx.Show("订单委托成功", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                }
            }
            else if (report.TRXOrderReport.OrderStatus == TRXOrderStatus.CANCELED
                    || (!this.Setting.ShowCompleteOrder && report.TRXOrderReport.OrderStatus == TRXOrderStatus.FILLED))
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // If the order was never listed, item is null and the ObservableCollection
                    // Remove call simply returns false.
                    var item = OrderReports.FirstOrDefault(i => i.OrderID == report.OrderID);
                    OrderReports.Remove(item);
                });
            }
        }

        private void ShowHelp()
        {
            new T0Helper().ShowDialog();
        }

        private void PreSetting()
        {
            new GALRETRA.UI.Controls.T0Setting().ShowDialog();
        }

        /// <summary>
        /// Buy and Sell only move focus to the matching side item through the view; no order is
        /// sent here.
        /// </summary>
        private void Buy()
        {
            trade.ActiveOther(TRXSide.BUY);
        }

        private void Sell()
        {
            trade.ActiveOther(TRXSide.SELL);
        }

        /// <summary>
        /// Picks the most recent order by OrderTime. Confirmation, if enabled, is asked before the
        /// completed check, so a user may confirm and still see the "already completed" toast.
        /// Focus returns to the buy side after the request is sent.
        /// </summary>
        private void CanceLast()
        {
            var item = OrderReports.OrderByDescending(i => i.TRXOrderReport.OrderTime).FirstOrDefault();
            if (item == null)
            {
                Toast.Show("没有可撤销的订单");
                return;
            }

            if (Setting.NeedConfirmSingleCancel && MessageBoxEx.Show("是否撤销最后一条订单?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }
            if (IsCompleted(item.TRXOrderReport))
            {
                Toast.Show("最后订单已完成");
                return;
            }
            HttpChannel.CancelOrder(new TRXOrderCancelRequest { OrderID = item.OrderID, TradeUnit = item.TRXOrderReport.TradeUnit });
            trade.ActiveOther(TRXSide.BUY);
        }
        /// <summary>
        /// Sends one cancel request per order not in a terminal status, after a single optional
        /// confirmation; rows stay until canceled reports come back through ApplyOrderReport.
        /// </summary>
        private void CancalAll()
        {
            var items = this.OrderReports.Where(i => !IsCompleted(i.TRXOrderReport)).ToList();
            if (items.Count == 0)
            {
                Toast.Show("没有可撤销的订单");
                return;
            }
            if (Setting.NeedConfirmBatchCancel && MessageBoxEx.Show("是否撤销所有在途订单?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }
            foreach (var item in items)
            {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest { OrderID = item.OrderID, TradeUnit = item.TRXOrderReport.TradeUnit });
            }
            trade.ActiveOther(TRXSide.BUY);
        }

        /// <summary>
        /// In summary mode the rows built by Sum are summed as well, so the total depends on what
        /// TradeAmount returns for those rows.
        /// </summary>
        private void CalculateAmount()
        {
            this.TradeAmount = this.TradeReports.Sum(x => x.TRXTradeReport.TradeAmount);
        }
        /// <summary>
        /// The four statuses treated as terminal; anything else is considered cancelable.
        /// </summary>
        private bool IsCompleted(TRXOrderReport report)
        {
            return report.OrderStatus == TRXOrderStatus.REJECTED || report.OrderStatus == TRXOrderStatus.CANCELED
                       || report.OrderStatus == TRXOrderStatus.EXPIRED || report.OrderStatus == TRXOrderStatus.FILLED;
        }
        /// <summary>
        /// Cancels the selected order row using the same confirm, completed-check, cancel and
        /// refocus steps as CanceLast, and does nothing when no row is selected.
        /// </summary>
        private void DoubleClick()
        {
            var item = SelectedOrderReport;
            if (item == null)
            {
                return;
            }
            if (Setting.NeedConfirmSingleCancel && MessageBoxEx.Show("是否撤销选中订单?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }
            if (IsCompleted(item.TRXOrderReport))
            {
                Toast.Show("最后订单已完成");
                return;
            }
            HttpChannel.CancelOrder(new TRXOrderCancelRequest { OrderID = item.OrderID, TradeUnit = item.TRXOrderReport.TradeUnit });
            trade.ActiveOther(TRXSide.BUY);
        }

        /// <summary>
        /// Opens a modal dialog with the current account and balance.
        /// </summary>
        private void ShowPosition()
        {
            new Position(this.SelectedAccount, this.Balance).ShowDialog();
        }
    }
}
