/*
 * Backs a fund trading screen. The control makes a view model that builds a list of fund stocks
 * and keeps a collection of trade units fed by account, connection, position and order events from
 * DataCoach. Choosing a trade unit passes it to every trade panel. It also reloads each fund's
 * position for that unit and rebuilds the order list, which later events keep current. Commands
 * send cancel and reconnect requests through HttpChannel and ask the user first when the user
 * config says to.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using com.galretra.api;
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Windows;
using com.galretra.api.impl;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcSplitMerge.xaml 的交互逻辑
    /// </summary>
    public partial class UcSplitMerge : UserControl
    {
        public UcSplitMerge()
        {
            InitializeComponent();

            // Bindings in the XAML resolve against this view model.
            this.DataContext = new UcSplitMergeVM();
        }
    }

    public class UcSplitMergeVM : BaseViewModel
    {
        private BaseTrade currentTrade;

        private FundModel selectedFundModel;

        private TraSecFund selectedTraSecFund;

        private int tabIndex;

        public List<TRXMarket> Markets { get; } = new List<TRXMarket>
        {
            TRXMarket.SH_A,
            TRXMarket.SZ_A,
            TRXMarket.CFFEX,
            TRXMarket.SHFE
        };

        /// <summary>
        /// InitProperty runs before InitSubEvent, so TradeList and FundModelList exist before any
        /// subscribed handler reads them.
        /// </summary>
        public UcSplitMergeVM()
        {
            InitProperty();
            InitSubEvent();

            InitCommand();
        }

        public RelayCommand<DispatcherObservableCollection<OrderInfo>> CancelAllOrderCommand { get; set; }

        public RelayCommand<DispatcherObservableCollection<OrderInfo>> CancelOrderCommand { get; set; }

        public BaseTrade CurrentTrade
        {
            get
            {
                return this.currentTrade;
            }

            set
            {
                this.Set(() => this.CurrentTrade, ref this.currentTrade, value);
            }
        }

        public List<FundModel> FundModelList { get; set; }
        
        private DispatcherObservableCollection<OrderInfo> orderInfos = new DispatcherObservableCollection<OrderInfo>();

        public DispatcherObservableCollection<OrderInfo> OrderInfos
        {
            get
            {
                return this.orderInfos;
            }

            set
            {
                this.Set(() => this.OrderInfos, ref this.orderInfos, value);
            }
        }

        public RelayCommand<TraSecFund> ReConnectCommand { get; private set; }

        public FundModel SelectedFundModel
        {
            get
            {
                return this.selectedFundModel;
            }

            // Every trade panel gets the chosen fund's stock; a null selection leaves the panels
            // on their previous stock.
            set
            {
                Set(() => this.SelectedFundModel, ref selectedFundModel, value);

                if (value != null)
                {
                    foreach (var item in TradeList)
                    {
                        item.Stock = value.Stock;
                    }
                }

            }
        }

        public TraSecFund SelectedTraSecFund
        {
            get
            {
                return this.selectedTraSecFund;
            }

            // For a non-null unit, the steps run in order: each trade panel takes the unit's
            // TradeUnit, each fund's position is fetched for that unit, symbol and market (default
            // market if Destination is null), then OrderInfos is rebuilt for the new unit.
            set
            {
                Set(() => this.SelectedTraSecFund, ref this.selectedTraSecFund, value);

                if (value != null)
                {
                    foreach (var item in TradeList)
                    {
                        item.TradeUnit = value.TRXBalance.TradeUnit;
                    }

                    foreach (var item in FundModelList)
                    {
                        item.Position = DataCoach.Instance.GetPostion(item.Stock.Symbol, value.TRXBalance.TradeUnit, item.Stock.Destination.GetValueOrDefault());
                    }

                    SetOrderInfos();
                }
            }
        }

        public int TabIndex
        {
            get
            {
                return this.tabIndex;
            }

            set
            {
                Set(() => this.TabIndex, ref this.tabIndex, value);
            }
        }

        public List<BaseTrade> TradeList { get; set; }

        private DispatcherObservableCollection<TraSecFund> traSecFundCollection = new DispatcherObservableCollection<TraSecFund>();

        public DispatcherObservableCollection<TraSecFund> TraSecFundCollection
        {
            get
            {
                return this.traSecFundCollection;
            }

            set
            {
                Set(() => this.TraSecFundCollection, ref this.traSecFundCollection, value);
            }
        }

        /// <summary>
        /// Keeps only plain orders: not extended, in no basket, neither parent nor child, not Merge
        /// or Split, side BUY, SELL, Creation or Redemption, and in the selected trade unit.
        /// Example: a SELL order with BasketID 5 is rejected, and any order is rejected while no
        /// trade unit is selected.
        /// </summary>
        private bool CheckOrder(OrderInfo order)
        {
            if (!order.IsOrderEx &&
                            order.BasketID == 0 &&
                            order.TRXOrderReport.ParentOrderID == 0 &&
                            !order.TRXOrderReport.IsParentOrder &&
                            order.TRXOrderReport.Side != TRXSide.Merge &&
                            order.TRXOrderReport.Side != TRXSide.Split)
            {
                if (order.TRXOrderReport.Side == TRXSide.BUY ||
                    order.TRXOrderReport.Side == TRXSide.SELL ||
                    order.TRXOrderReport.Side == TRXSide.Creation ||
                    order.TRXOrderReport.Side == TRXSide.Redemption)
                {
                    if (SelectedTraSecFund != null)
                    {
                        return order.TRXOrderReport.TradeUnit == this.SelectedTraSecFund.TRXBalance.TradeUnit;
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// Cancels every shown order not already pending cancel or cancelled. The filter is a
        /// deferred query, so IsEmpty, the loop and the final Count each run it over the collection
        /// again.
        /// </summary>
        private void DoCancelAllOrder(DispatcherObservableCollection<OrderInfo> selectable)
        {
            var cancelList = selectable.Where(i =>
                                                        i.TRXOrderReport.OrderStatus != TRXOrderStatus.PENDING_CANCEL &&
                                                        i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && 
                                                        i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED);

            if (cancelList.IsEmpty())
            {
                Toast.Show("无可撤单订单");
                return;
            }
            
            // Asks only when the user config is present and its IsTipOnCancelOrder is true. The
            // lambda given to MessageBoxEx clears that flag, and any answer other than Yes returns
            // before a request is sent.
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder== true)
            {
                if (MessageBoxEx.Show("是否撤销全部订单?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.None, () => { DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false; }) != System.Windows.MessageBoxResult.Yes) return;
            }

            // One request per order, built from that order's own trade unit and ID.
            foreach (var item in cancelList)
            {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest
                {
                    TradeUnit = item.TRXOrderReport.TradeUnit,
                    OrderID = item.OrderID
                });
            }

            Toast.Show($"撤销指令发送完成,共发出[{cancelList.Count()}]条撤单请求");
        }

        /// <summary>
        /// Same status filter as DoCancelAllOrder, plus IsSelected, where null counts as
        /// unselected. ToList fixes the set, so the toast counts exactly the requests sent.
        /// Selections are cleared when nothing qualifies and after sending, but not when the user
        /// declines the prompt.
        /// </summary>
        private void DoCancelOrder(DispatcherObservableCollection<OrderInfo> selectable)
        {
            var cancelList = selectable.Where(i =>
                                        i.TRXOrderReport.OrderStatus != TRXOrderStatus.PENDING_CANCEL &&
                                        i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED &&
                                        i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED &&
                                        i.IsSelected.GetValueOrDefault()).ToList();

            if (cancelList.IsEmpty())
            {
                selectable.ForEach(i => i.IsSelected = false);
                Toast.Show("未选中可撤单订单");
                return;
            }

            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder== true)
            {
                if (MessageBoxEx.Show("是否撤单选中的订单?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.None, () => { DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false; }) != System.Windows.MessageBoxResult.Yes) return;
            }

            foreach (var item in cancelList)
            {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest
                {
                    TradeUnit = item.TRXOrderReport.TradeUnit,
                    OrderID = item.OrderID
                });
            }

            selectable.ForEach(i => i.IsSelected = false);

            Toast.Show($"撤销指令发送完成,共发出[{cancelList.Count()}]条撤单请求");
        }

        private void DoReConnectCommand(TraSecFund obj)
        {
            // The command's CanExecute only lets this run for a non-null unit that is not
            // Connected.
            HttpChannel.ReconnectTradeUnit(obj.TRXBalance.TradeUnit);
        }

        /// <summary>
        /// Enables selective cancel when at least one order has IsSelected equal to true; a null
        /// collection gives false.
        /// </summary>
        private bool EnableDoOrder(DispatcherObservableCollection<OrderInfo> arg)
        {
            if (arg != null)
                return arg.Contains(i => i.IsSelected == true);

            return false;
        }

        private void InitCommand()
        {
            ReConnectCommand = new RelayCommand<TraSecFund>(DoReConnectCommand, i => i != null && i.ConnectStatus != TRXTradeUnitConnectStatus.Connected);
            // No CanExecute is given, so cancel-all stays enabled and relies on the empty check
            // inside DoCancelAllOrder.
            CancelAllOrderCommand = new RelayCommand<DispatcherObservableCollection<OrderInfo>>(DoCancelAllOrder);
            CancelOrderCommand = new RelayCommand<DispatcherObservableCollection<OrderInfo>>(DoCancelOrder, EnableDoOrder);
        }

        private void InitProperty()
        {
            // In design mode nothing is built, and TradeList and FundModelList stay null.
            if (!DesignerHelper.IsInDesignModeStatic)
            {
                TradeList = new List<BaseTrade>()
                {
                    new FundCombinationSplitTrade(),
                    new NormalTrade()
                };

                // A successful order in either panel reports its TradeType, which
                // Item_OnOrderSuccess turns into the tab to show.
                foreach (var item in TradeList)
                {
                    item.OnOrderSuccess += Item_OnOrderSuccess;
                }

                // Takes stocks whose upper-cased SecurityTypeCode text contains "FUND"; for
                // example "EtfFund" becomes "ETFFUND" and matches. Each stock is wrapped in a
                // FundModel with no position yet, and the list is sorted by symbol.
                FundModelList = DataCoach.Instance.GetData<EX_Stock>().Where(i => i.SecurityTypeCode.ToString().ToUpper().Contains("FUND")).Select(i => new FundModel() { Stock = i }).OrderBy(i => i.Stock.Symbol).ToList();
            }
        }

        private void InitSubEvent()
        {
            DataCoach.Instance.SubSingleEvent<TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice);
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.SubSingleEvent<TRXPosition>(OnPosition);
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnOrderInfo);
        }

        private void Item_OnOrderSuccess(TradeType obj)
        {
            // The tab index is the TradeType's numeric value, so the tab order must match the
            // enum's values.
            TabIndex = (int)obj;
        }

        /// <summary>
        /// Goes through accounts in AccountID order and matches each to a trade unit by TradeUnit.
        /// It refreshes an existing entry or appends a new one, and entries for accounts missing
        /// from this list are kept. With no connection notice, status falls back to Disconnected
        /// and Frozen. With no balance, a TRXBalanceEx is made holding only the TradeUnit.
        /// </summary>
        private void OnCsrAccount(List<CsrAccount> obj)
        {
            foreach (var item in obj.OrderBy(i => i.AccountID))
            {
                var unitnotice = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == item.AccountID);
                var tra = TraSecFundCollection.FirstOrDefault(i => i.TRXBalance?.TradeUnit == item.AccountID);

                if (tra != null)
                {
                    tra.ConnectStatus = unitnotice?.ConnStatus ?? TRXTradeUnitConnectStatus.Disconnected;
                    tra.Status = unitnotice?.Status ?? TRXTradeUnitStatus.Frozen;
                    tra.TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new TRXBalanceEx() { TradeUnit = item.AccountID };
                }
                else
                {
                    TraSecFundCollection.Add(new TraSecFund()
                    {
                        ConnectStatus = unitnotice?.ConnStatus ?? TRXTradeUnitConnectStatus.Disconnected,
                        Status = unitnotice?.Status ?? TRXTradeUnitStatus.Frozen,
                        TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new TRXBalanceEx() { TradeUnit = item.AccountID }
                    });

                }
            }

            // The first unit is chosen only when none is selected yet, which runs the
            // SelectedTraSecFund setter and loads positions and orders.
            if (SelectedTraSecFund== null)
            {
                SelectedTraSecFund = TraSecFundCollection.FirstOrDefault();
            }
        }

        /// <summary>
        /// A new qualifying order goes to the top, matching the newest-first order of
        /// SetOrderInfos. A known OrderID only gets its report replaced, keeping the row object and
        /// its selection. The DataOp argument is not read.
        /// </summary>
        private void OnOrderInfo(OrderInfo order, DataOp? arg2)
        {
            if (CheckOrder(order))
            {
                var tmp = OrderInfos.FirstOrDefault(i => i.TRXOrderReport.OrderID == order.OrderID);

                if (tmp == null)
                {
                    OrderInfos.Insert(0, order);
                }
                else
                {
                    tmp.TRXOrderReport = order.TRXOrderReport;
                }
            }
        }

        private void OnPosition(TRXPosition position, DataOp? arg2)
        {
            // Positions for other trade units, or for funds not in FundModelList by symbol and
            // market, are dropped.
            if (SelectedTraSecFund != null && position.TradeUnit== SelectedTraSecFund.TRXBalance.TradeUnit)
            {
                var tmp = FundModelList.FirstOrDefault(i => (i.Stock.Symbol== position.Symbol)&& (i.Stock.Destination== position.Market));

                if (tmp != null)
                {
                    tmp.Position = position;
                }
            }
        }

        /// <summary>
        /// Shows any non-empty notice message. Then it copies Status and ConnectStatus to every
        /// collection entry whose TradeUnit matches the notice.
        /// </summary>
        private void OnTRXTradeUnitConnStatusNotice(TRXTradeUnitConnStatusNotice tRXTradeUnitConnStatusNotice, DataOp? dataop)
        {
            if (!tRXTradeUnitConnStatusNotice.Message.IsEmpty())
            {
                Toast.Show(tRXTradeUnitConnStatusNotice.Message);
            }

            if (!TraSecFundCollection.IsEmpty())
            {
                foreach (var item in TraSecFundCollection.Where(i => i.TRXBalance.TradeUnit == tRXTradeUnitConnStatusNotice.TradeUnit))
                {
                    item.Status = tRXTradeUnitConnStatusNotice.Status;
                    item.ConnectStatus = tRXTradeUnitConnStatusNotice.ConnStatus;
                }
            }
        }

        private void SetOrderInfos()
        {
            // Replaces the whole collection rather than editing it, so selections in the old one
            // are lost and bindings pick up the new one through the OrderInfos change notice.
            OrderInfos = DataCoach.Instance.GetDataList<OrderInfo>().Where(i=>CheckOrder(i)).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
        }
    }
}
