/*
 * Drives an instruction-execution trade screen. An InstructManager holds instruction orders for
 * the selected fund's account, and the selected instruction is turned into a typed trade object in
 * CurrentTrade, so orders can be placed one at a time or in batches. Collateral order reports from
 * DataCoach subscriptions are cached, and a filtered, newest-first view is rebuilt whenever a
 * report, the filter, the product or a full list arrives. Cancel commands send one request per
 * chosen order. OnBalanceChanged switches panel visibility by account type, and manager events
 * move tab indexes and the pending count on the owning control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls
{
    public class UcExecuteInstructVM : BaseTradeVM, ITabIndex
    {
        /// <summary>
        /// The owning control; the manager event handlers write its UnDoCount.
        /// </summary>
        private readonly UcExecuteInstruct ucExecuteInstruct;

        public UcExecuteInstructVM(UcExecuteInstruct ucExecuteInstruct)
        {
            // The constructor reads SelectedTraSecFund.Account, so a fund must already be
            // selected. The first CurrentTrade is built from the manager's current selection
            // before the completion handler and the order-report subscriptions are attached.
            CollateralOrderFilters = this.Enums<OrderFilter>();
            this.ucExecuteInstruct = ucExecuteInstruct;
            // The callback given to the manager moves the normal-trade tab to the trade type it
            // reports, as CurrentTrade_OnOrderSuccess does.
            InstructManager =
                new InstructManager(SelectedTraSecFund.Account.AccountID, MenuItemType.ExecuteInstruct,
                    (tradeType) => { NoramolTabSelectedIndex = (int)tradeType; });
            InstructManager.OnSelectedInstructOrderModelChanged += InstructManager_OnSelectedInstructOrderModelChanged;
            InstructManager.OnAddInstructionOrder += InstructManager_OnAddInstructionOrder;
            InstructManager.OnOrderSuccess += InstructManager_OnOrderSuccess;
            CreateInstructOrder(InstructManager.SelectedInstructOrderModel);
            InstructManager.OnInstructionCompleted += InstructManager_OnInstructionCompleted;
            BasketTemplateVM = new BasketTemplateVM(this);
            // Batch ordering is enabled only while at least one instruction row is selected.
            BatchOrder = new RelayCommand(DoBatchOrder, () => InstructManager.InstructOrderModels.Any(i => i.IsSelected));
            // Single reports are merged into the cache one at a time, while a list report replaces
            // the whole cache.
            DataCoach.Instance.SubSingleEvent<TRXCollateralOrderReport>(OnTRXCollateralOrderReport);
            DataCoach.Instance.SubEvent<TRXCollateralOrderReportList>(OnTRXCollateralOrderReportList);
            CancelAllCollateralOrder = new RelayCommand<Selectable<CollateralOrderInfo>>(DoCancelAllCollateralOrder);
            CancelCollateralOrderCommand = new RelayCommand<Selectable<CollateralOrderInfo>>(DoCancelCollateralOrderCommand);
        }

        public RelayCommand<Selectable<CollateralOrderInfo>> CancelAllCollateralOrder { get; set; }
        public RelayCommand<Selectable<CollateralOrderInfo>> CancelCollateralOrderCommand { get; set; }
        public IEnumerable<OrderFilter> CollateralOrderFilters { get; }

        private OrderFilter collateralOrderFilterIndex;

        public OrderFilter CollateralOrderFilterIndex
        {
            get => collateralOrderFilterIndex;
            set
            {
                // Changing the filter refilters the cached orders at once; no new report is
                // needed.
                Set(() => CollateralOrderFilterIndex, ref collateralOrderFilterIndex, value);
                OnTRXCollateralOrderReport();
            }
        }

        /// <summary>
        /// Unfiltered cache of every collateral order accepted so far; the bound collection below
        /// is only a filtered copy of it.
        /// </summary>
        private readonly List<CollateralOrderInfo> CollateralOrderInfos = new List<CollateralOrderInfo>();
        /// <summary>
        /// Bound list the view shows; its Children are replaced on every rebuild.
        /// </summary>
        private Selectable<CollateralOrderInfo> traClientCollateralOrderComCollection = new Selectable<CollateralOrderInfo>();

        public Selectable<CollateralOrderInfo> TraClientCollateralOrderComCollection
        {
            get => traClientCollateralOrderComCollection;
            set
            {
                Set(() => TraClientCollateralOrderComCollection, ref traClientCollateralOrderComCollection, value);
            }
        }

        public RelayCommand BatchOrder { get; set; }

        /// <summary>
        /// The four account types this screen handles.
        /// </summary>
        public override AccountType[] AccountType => new[] { GALRETRA.UI.Structs.AccountType.Future, GALRETRA.UI.Structs.AccountType.Margin, GALRETRA.UI.Structs.AccountType.Option, GALRETRA.UI.Structs.AccountType.Stock };
        private Visibility marketDataViewVisibility;

        public Visibility MarketDataViewVisibility
        {
            get => marketDataViewVisibility;
            set { Set(() => MarketDataViewVisibility, ref marketDataViewVisibility, value); }
        }

        private Visibility futureQuoViewVisibility = Visibility.Collapsed;

        public Visibility FutureQuoViewVisibility
        {
            get => futureQuoViewVisibility;
            set { Set(() => FutureQuoViewVisibility, ref futureQuoViewVisibility, value); }
        }

        private int basketTabSelectedIndex;
        public int BasketTabSelectedIndex
        {
            get => basketTabSelectedIndex;
            set { Set(() => BasketTabSelectedIndex, ref basketTabSelectedIndex, value); }
        }

        /// <summary>
        /// Built with this view model as its owner once the manager and the first trade exist.
        /// </summary>
        public BasketTemplateVM BasketTemplateVM { get; }

        private BaseTradeInstruct currentTrade;

        public BaseTradeInstruct CurrentTrade
        {
            get => currentTrade;
            set
            {
                // Switching trades unhooks and clears the old trade before storing the new one, so
                // a retired trade no longer moves tabs. A positive entrust quantity carries over:
                // an old trade with 300 passes 300 to a non-null new trade. A quantity of 0, or a
                // null old trade, leaves the new trade's own quantity.
                var d = currentTrade?.EntrustQty ?? 0;
                if (currentTrade != null)
                {
                    currentTrade.OnOrderSuccess -= CurrentTrade_OnOrderSuccess;
                }
                currentTrade?.Clear();
                Set(() => CurrentTrade, ref currentTrade, value);
                if (value != null)
                {
                    value.OnOrderSuccess += CurrentTrade_OnOrderSuccess;
                }
                if (d > 0 && currentTrade != null)
                {
                    currentTrade.EntrustQty = d;
                }
            }
        }
        private Visibility futureVisibility = Visibility.Collapsed;

        public Visibility FutureVisibility
        {
            get => futureVisibility;
            set { Set(() => FutureVisibility, ref futureVisibility, value); }
        }

        /// <summary>
        /// Set once in the constructor; OnBalanceChanged keeps its TradeUnit in step with the
        /// selected fund.
        /// </summary>
        public InstructManager InstructManager
        {
            get;
            set;
        }
        private Visibility marginVisibility = Visibility.Collapsed;

        public Visibility MarginVisibility
        {
            get => marginVisibility;
            set { Set(() => MarginVisibility, ref marginVisibility, value); }
        }

        private int noramolTabSelectedIndex;

        public int NoramolTabSelectedIndex
        {
            get => noramolTabSelectedIndex;
            set { Set(() => NoramolTabSelectedIndex, ref noramolTabSelectedIndex, value); }
        }

        private Visibility optionVisibility = Visibility.Collapsed;

        public Visibility OptionVisibility
        {
            get => optionVisibility;
            set { Set(() => OptionVisibility, ref optionVisibility, value); }
        }

        private TraSecPosition selectedTraSecPosition;

        public TraSecPosition SelectedTraSecPosition
        {
            get => selectedTraSecPosition;
            set
            {
                Set(() => SelectedTraSecPosition, ref selectedTraSecPosition, value);
                // Choosing a position prepares a sell of it: side set to sell, price reset to 0
                // and quantity set to the available quantity, so 500 available gives an entrust
                // quantity of 500. A null position is only stored.
                if (value != null)
                {
                    IsBuy = false;
                    IsSell = true;
                    EntrustPrice = 0;
                    if (value.Stock != null)
                    {
                        if (CurrentTrade != null)
                        {
                            CurrentTrade.Stock = value.Stock;
                        }
                    }
                    else
                    {
                        // Without a Stock object the trade is pointed at the raw position's symbol
                        // and market instead.
                        if (CurrentTrade != null)
                        {
                            CurrentTrade.Stock = null;
                            CurrentTrade.Symbol = value.TRXPosition.Symbol;
                            CurrentTrade.Market = value.TRXPosition.Market;
                        }
                    }

                    if (CurrentTrade != null)
                    {
                        CurrentTrade.EntrustQty = value.TRXPosition.AvailableQty;
                    }
                }
            }
        }

        private Visibility stockVisibility = Visibility.Collapsed;

        public Visibility StockVisibility
        {
            get => stockVisibility;
            set { Set(() => StockVisibility, ref stockVisibility, value); }
        }

        private int tabSelectedIndex;

        public int TabSelectedIndex
        {
            get => tabSelectedIndex;
            set { Set(() => TabSelectedIndex, ref tabSelectedIndex, value); }
        }

        public override void OnBalanceChanged()
        {
            // The manager can be null here because this may run before the constructor assigns it,
            // and no fund may be selected yet.
            if (InstructManager != null && SelectedTraSecFund != null)
            {
                InstructManager.TradeUnit = SelectedTraSecFund.Account.AccountID;
            }
            // Each of the four panels is Visible only for its own account type, and the position
            // panel is hidden only for futures. With no fund selected, all four are Collapsed and
            // the position panel is Visible, because null never equals Future.
            FutureVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Future ? Visibility.Visible : Visibility.Collapsed;
            MarginVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Margin ? Visibility.Visible : Visibility.Collapsed;
            OptionVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Option ? Visibility.Visible : Visibility.Collapsed;
            StockVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Stock ? Visibility.Visible : Visibility.Collapsed;
            PositionVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Future ? Visibility.Collapsed : Visibility.Visible;
        }

        protected override void OnProductChanged()
        {
            // Only refilters the cached collateral orders; no report is merged.
            OnTRXCollateralOrderReport();
        }

        protected bool CheckOrderFilter(TRXCollateralOrderReport orderInfo)
        {
            // Cancel keeps only CANCELED; OnTheWay keeps NEW and PARTIALLY_FILLED; Completed keeps
            // FILLED, CANCELED and REJECTED, so a cancelled order shows under both Cancel and
            // Completed. Any other filter value keeps every order.
            switch (CollateralOrderFilterIndex)
            {
                case OrderFilter.Cancel:
                    return orderInfo.OrderStatus == TRXOrderStatus.CANCELED;
                case OrderFilter.OnTheWay:
                    return orderInfo.OrderStatus == TRXOrderStatus.NEW || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED;
                case OrderFilter.Completed:
                    return orderInfo.OrderStatus == TRXOrderStatus.FILLED ||
                        orderInfo.OrderStatus == TRXOrderStatus.CANCELED ||
                        orderInfo.OrderStatus == TRXOrderStatus.REJECTED;
                default:
                    return true;
            }
        }

        private void DoCancelAllCollateralOrder(Selectable<CollateralOrderInfo> selectable)
        {
            // Orders fully filled, rejected or already cancelled are skipped. A null argument
            // leaves the list null, which the empty check is expected to catch.
            var canCancelOrders = selectable?.Children.Where(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED).ToList();
            if (canCancelOrders.IsEmpty())
            {
                Toast.Show("无可撤销订单");
                return;
            }
            // The confirmation appears only when the user config asks for it; with no config no
            // prompt is shown and cancelling goes ahead. The callback handed to the dialog
            // switches that setting off.
            var confirm = DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder ?? false;
            if (!confirm || MessageBoxEx.Show("是否撤销全部订单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () => DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false) == MessageBoxResult.Yes)
            {
                foreach (var item in canCancelOrders)
                {
                    // Each request is addressed with the order's credit trade unit, not its normal
                    // one.
                    HttpChannel.CancelOrder(new TRXOrderCancelRequest
                    {
                        TradeUnit = item.TRXOrderReport.CreditTradeUnit,
                        OrderID = item.OrderID
                    });
                }
            }
        }
        private void DoCancelCollateralOrderCommand(Selectable<CollateralOrderInfo> selectable)
        {
            // Same flow as cancelling all, but limited to checked rows; an IsSelected of null
            // counts as unchecked.
            var canCancelOrders = selectable?.Children.Where(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && (i.IsSelected ?? false)).ToList();
            if (canCancelOrders.IsEmpty())
            {
                Toast.Show("无可撤销订单");
                return;
            }
            var confirm = DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder ?? false;
            if (!confirm || MessageBoxEx.Show("是否撤销全部选中订单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () => DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false) == MessageBoxResult.Yes)
            {
                foreach (var item in canCancelOrders)
                {
                    HttpChannel.CancelOrder(new TRXOrderCancelRequest
                    {
                        TradeUnit = item.TRXOrderReport.CreditTradeUnit,
                        OrderID = item.OrderID
                    });
                }
            }
        }

        private void OnTRXCollateralOrderReport(TRXCollateralOrderReport obj = null, DataOp? arg2 = default(DataOp?))
        {
            // Both parameters default, so the method can be called with no arguments just to
            // rebuild the view. A report whose market is not in MarketTypeArray is not merged, but
            // the view is still rebuilt.
            if (obj != null && MarketTypeArray.Contains(obj.Market))
            {
                CollateralOrderInfo.UpdateOrder(CollateralOrderInfos, obj);
            }
            // The view gets a new collection rather than an edited one. It holds orders whose
            // normal or credit trade unit matches the selected fund and that pass the status
            // filter, newest OrderTime first.
            TraClientCollateralOrderComCollection.Children = CollateralOrderInfos.Where(i => (i.TRXOrderReport.NormalTradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit ||
                i.TRXOrderReport.CreditTradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit) && CheckOrderFilter(i.TRXOrderReport)).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
        }

        private void OnTRXCollateralOrderReportList(List<TRXCollateralOrderReportList> obj)
        {
            // A list report replaces the cache outright rather than merging into it.
            CollateralOrderInfos.Clear();
            foreach (var item in obj)
            {
                // Orders are copied into a new list before filtering. Null entries, markets
                // outside MarketTypeArray and orders whose credit or normal trade unit belongs to
                // no fund in TraSecFundCollection are dropped. The single-report handler does not
                // apply this fund check.
                foreach (var i in new List<TRXCollateralOrderReport>(item.Orders).Where(i => i != null && MarketTypeArray.Contains(i.Market) && TraSecFundCollection.Contains(j => j.TRXBalance.TradeUnit == i.CreditTradeUnit || j.TRXBalance.TradeUnit == i.NormalTradeUnit)).ToList())
                {
                    CollateralOrderInfo.UpdateOrder(CollateralOrderInfos, i);
                }
            }
            // The visible list is rebuilt as on the single-report path, with the fund match and
            // the status filter.
            OnTRXCollateralOrderReport();
        }

        private void DoBatchOrder()
        {
            // InstructOrders.Show builds trades from the selected instruction rows, and each is
            // then placed in turn; a null result places nothing.
            var orders = CreateOrders();
            if (orders != null)
            {
                foreach (var order in orders)
                {
                    order.DoOrder();
                }
            }
        }

        private List<NormalTradeInstruct> CreateOrders()
        {
            return InstructOrders.Show(InstructManager.InstructOrderModels.Where(i => i.IsSelected));
        }

        private void CreateInstructOrder(InstructOrderModel instructOrderModel)
        {
            // The trade class follows the selected fund's account type, and margin accounts split
            // further on side: BuyRepay gives a StockRepayInstruct, SellRepay a CashRepayInstruct,
            // any other side a MarginTradeInstruct. A null model or an unlisted account type
            // stores null, which still clears and unhooks the previous trade through the
            // CurrentTrade setter.
            BaseTradeInstruct normalTrade = null;
            if (instructOrderModel != null)
            {
                switch (SelectedTraSecFund.Account.AccountType)
                {
                    case GALRETRA.UI.Structs.AccountType.Stock://普通账户
                        normalTrade = new NormalTradeInstruct(instructOrderModel);
                        break;
                    case GALRETRA.UI.Structs.AccountType.Margin://信用账户
                        if (instructOrderModel.Side == TRXSide.BuyRepay)
                        {
                            normalTrade = new StockRepayInstruct(instructOrderModel);
                        }
                        else if (instructOrderModel.Side == TRXSide.SellRepay)
                        {
                            normalTrade = new CashRepayInstruct(instructOrderModel);
                        }
                        else
                        {
                            normalTrade = new MarginTradeInstruct(instructOrderModel);
                        }
                        break;
                    case GALRETRA.UI.Structs.AccountType.Future://期货账户
                        normalTrade = new FutureTradeInstruct(instructOrderModel);
                        break;
                    case GALRETRA.UI.Structs.AccountType.Option://期权账户
                        normalTrade = new OptionTradeInstruct(instructOrderModel);
                        break;
                }
            }
            CurrentTrade = normalTrade;
        }

        private void CurrentTrade_OnOrderSuccess(TradeType obj)
        {
            NoramolTabSelectedIndex = (int)obj;
        }

        private void InstructManager_OnAddInstructionOrder(InstructOrderModel arg1, int arg2)
        {
            // The manager passes the new count, which replaces UnDoCount outright; each completion
            // below lowers it by one.
            ucExecuteInstruct.UnDoCount = arg2;
        }

        private void InstructManager_OnInstructionCompleted(object arg1, InstructOrderModel arg2)
        {
            ucExecuteInstruct.UnDoCount--;
        }

        private void InstructManager_OnOrderSuccess(TradeType obj)
        {
            // A manager-level order success moves the basket tab, while a CurrentTrade success
            // moves the normal-trade tab.
            BasketTabSelectedIndex = (int)obj;
        }

        private void InstructManager_OnSelectedInstructOrderModelChanged(InstructOrderModel instructOrderModel)
        {
            CreateInstructOrder(instructOrderModel);
            // Future securities show the futures quote view in place of the market-data view, and
            // other types the reverse. A null model leaves both views as they were, though
            // CurrentTrade has already become null.
            if (instructOrderModel != null)
            {
                if (instructOrderModel.Content.SecurityType == com.cytatix.jalratra.common.netcomm.proto.SecurityType.Future)
                {
                    MarketDataViewVisibility = Visibility.Collapsed;
                    FutureQuoViewVisibility = Visibility.Visible;
                }
                else
                {
                    MarketDataViewVisibility = Visibility.Visible;
                    FutureQuoViewVisibility = Visibility.Collapsed;
                }
            }
        }
    }
}
