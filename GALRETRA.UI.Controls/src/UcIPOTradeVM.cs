/*
 * View model for an IPO subscription screen, driven by DataCoach events and HttpChannel requests.
 * Account and balance events build TraSecFundCollection and select the first account when none is
 * selected. The SelectedTraSecFund setter then rebuilds the offering list and the order view for
 * that account. Order reports are gathered in OrderInfos, and the visible order collection is
 * always rebuilt from that list, filtered by the selected account's TradeUnit and
 * NormalOrderFilterIndex. The match-number and subscription-result queries store the id they
 * return, and only a reply carrying the latest id is merged into its list.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    public class UcIPOTradeVM : BaseViewModel
    {
        /// <summary>
        /// Master store of IPO order reports, one per OrderID because both report handlers skip
        /// known IDs. Orders for every account are kept, so switching accounts or filters can show
        /// them again without a new query.
        /// </summary>
        private readonly List<OrderInfo> OrderInfos = new List<OrderInfo>();
        /// <summary>
        /// Id returned by the latest subscription-result query. OnApplyingNewStockIPOResult drops
        /// replies with any other RequestId, so a late reply to an earlier query is ignored.
        /// </summary>
        private long applyingNewIPORequestID;
        private DispatcherObservableCollection<ApplyingNewStockIPOResultModel> applyingNewStockIPOResultList = new DispatcherObservableCollection<ApplyingNewStockIPOResultModel>();
        /// <summary>
        /// The default range runs from yesterday's midnight to today's midnight, both taken at
        /// construction. Created at 15:30 on day D, StartTime is D-1 00:00 and EndTime is D 00:00.
        /// </summary>
        private DateTime endTime = DateTime.Now.Date;
        /// <summary>
        /// Stays null until the SelectedTraSecFund setter finds an account and at least one
        /// eligible offering.
        /// </summary>
        private DispatcherObservableCollection<SelectorItem<IPO>> ipoList;
        private DispatcherObservableCollection<NewStockMatchNOModel> newStockMatchNOModelList = new DispatcherObservableCollection<NewStockMatchNOModel>();
        private long newStockMatchNORequestID;
        private OrderFilter normalOrderFilterIndex;
        private SelectorItem<TraSecFund> selectedTraSecFund;
        private DateTime startTime = DateTime.Now.AddDays(-1).Date;
        private Selectable<OrderInfo> traClientOrderComCollection = new Selectable<OrderInfo>();
        private DispatcherObservableCollection<SelectorItem<TraSecFund>> traSecFundCollection = new DispatcherObservableCollection<SelectorItem<TraSecFund>>();

        public UcIPOTradeVM()
        {
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.SubEvent<TRXBalance>(OnTRXBalance);
            DataCoach.Instance.SubSingleEvent<HistoryNewStockMatchNOList>(OnHistoryNewStockMatchNO);
            DataCoach.Instance.SubSingleEvent<ApplyingNewStockIPOResultList>(OnApplyingNewStockIPOResult);
            IPOCommand = new RelayCommand(DoIPOCommand);
            CancelOrderCommand = new RelayCommand(DoCancelOrderCommand);
            CancelAllOrderCommand = new RelayCommand(DoCancelAllOrderCommand);
            NewStockMatchCommand = new RelayCommand(RequestsNewStockMatch);
            ApplyingNewIPOCommand = new RelayCommand(RequestApplyingNewIPO);
            // OrderInfo has two subscriptions: single reports go to OnTRXOrderReport and lists go
            // to OnTRXOrderReportList. Both skip known OrderIDs, so an order arriving both ways is
            // stored once.
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnTRXOrderReport);
            DataCoach.Instance.SubEvent<OrderInfo>(OnTRXOrderReportList);
            // These run before any account event can have arrived, and both read
            // SelectedTraSecFund.Content. They are therefore only sent when a selection already
            // exists at construction time.
            if (SelectedTraSecFund != null)
            {
                RequestsNewStockMatch();
                RequestApplyingNewIPO();
            }
            // Only a change to IPOFilter has an effect; see UserConfig_PropertyChanged.
            APIStructs.UserConfig.OnUserConfigChanged += new Action<string>(UserConfig_PropertyChanged);
        }

        public RelayCommand ApplyingNewIPOCommand { get; set; }

        public DispatcherObservableCollection<ApplyingNewStockIPOResultModel> ApplyingNewStockIPOResultList
        {
            get { return applyingNewStockIPOResultList; }
            set { Set(() => ApplyingNewStockIPOResultList, ref applyingNewStockIPOResultList, value); }
        }

        public RelayCommand CancelAllOrderCommand { get; set; }

        public RelayCommand CancelOrderCommand { get; set; }

        public DateTime EndTime
        {
            get { return endTime; }
            set { Set(() => EndTime, ref endTime, value); }
        }

        public RelayCommand IPOCommand { get; set; }

        public DispatcherObservableCollection<SelectorItem<IPO>> IPOList
        {
            get { return ipoList; }
            set { Set(() => IPOList, ref ipoList, value); }
        }

        public RelayCommand NewStockMatchCommand { get; set; }

        public DispatcherObservableCollection<NewStockMatchNOModel> NewStockMatchNOModelList
        {
            get { return newStockMatchNOModelList; }
            set { Set(() => NewStockMatchNOModelList, ref newStockMatchNOModelList, value); }
        }

        public OrderFilter NormalOrderFilterIndex
        {
            get { return normalOrderFilterIndex; }
            set
            {
                Set(() => NormalOrderFilterIndex, ref normalOrderFilterIndex, value);
                // The whole view is rebuilt from OrderInfos, not filtered in place, so orders
                // hidden by one filter come back under another. Parent orders are excluded, and
                // the newest OrderTime comes first.
                TraClientOrderComCollection.Children = OrderInfos
                    .Where(i => !i.TRXOrderReport.IsParentOrder && i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.Content.TRXBalance.TradeUnit && CheckOrderFilter(i.TRXOrderReport))
                    .OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
            }
        }

        public SelectorItem<TraSecFund> SelectedTraSecFund
        {
            get { return selectedTraSecFund; }
            set
            {
                Set(() => SelectedTraSecFund, ref selectedTraSecFund, value);
                // IPOFilter is a comma-separated list of symbol prefixes, and empty entries are
                // dropped. For example, "X1,,Y" gives the prefixes "X1" and "Y", and an offering
                // whose Symbol starts with either is left out.
                var sp = UserConfig.IPOFilter?.Split(',')?.Where(i => i != "");
                var IPOList = DataCoach.Instance.GetData<IPOSecurity>()?
                        .Where(i =>
                        i.Status == "Normal" &&
                        (sp.IsEmpty() || sp?.Contains(j => i.Symbol.StartsWith(j)) != true)
                        )
                        .ToList();

                // With no eligible offerings or no account, IPOList keeps its previous contents,
                // or stays null, rather than being cleared.
                if (!IPOList.IsEmpty() && value != null)
                {
                    // Each row gets the quota for the offering's Destintion and the selected
                    // TradeUnit, and its Price starts at HighPrice. The collection is replaced, so
                    // checked rows and entered quantities from before are lost whenever the setter
                    // runs with offerings available.
                    this.IPOList = IPOList.Select(i => new SelectorItem<IPO> { Content = new IPO { IPOSecurity = i, IPOQuota = DataCoach.Instance.GetIPOQuota(i.Destintion, value.Content.TRXBalance.TradeUnit), Price = i.HighPrice } })
                        .OrderBy(i => i.Content.IPOSecurity.IpoSymbol).ToDispatcherObservableCollection();
                }

                // Reuses the list handler with DataCoach's full order list, which stores any
                // cached orders not yet held and rebuilds the view for the new account.
                OnTRXOrderReportList(DataCoach.Instance.GetDataList<OrderInfo>());
            }
        }

        public DateTime StartTime
        {
            get { return startTime; }
            set { Set(() => StartTime, ref startTime, value); }
        }

        public Selectable<OrderInfo> TraClientOrderComCollection
        {
            get { return traClientOrderComCollection; }
            set { Set(() => TraClientOrderComCollection, ref traClientOrderComCollection, value); }
        }

        /// <summary>
        /// 交易资金集合
        /// </summary>
        public DispatcherObservableCollection<SelectorItem<TraSecFund>> TraSecFundCollection
        {
            get { return traSecFundCollection; }
            set { Set(() => TraSecFundCollection , ref traSecFundCollection , value); }
        }

        /// <summary>
        /// Fetched from DataCoach on every read, never cached.
        /// </summary>
        public APIStructs.UserConfig UserConfig { get { return DataCoach.Instance.GetUserConfig(); } }
        /// <summary>
        /// Handles a single order report. Only IPO subscription orders are kept, and a known
        /// OrderID is ignored. A new order is put at the top of the view when it belongs to the
        /// selected account and passes the status filter.
        /// </summary>
        protected virtual void OnTRXOrderReport(OrderInfo obj, DataOp? dataOp = null)
        {
            if (obj != null)
            {
                var data = obj.TRXOrderReport;
                if (data != null && data.ExtraTradingType == TRXExtraTradingRequestType.IPO)
                    if (!OrderInfos.Contains(i => i.TRXOrderReport.OrderID == obj.TRXOrderReport.OrderID))
                    {
                        OrderInfos.Add(obj);
                        // The order is stored even when it belongs to another account, and it is
                        // only shown when it matches the current account and filter. This path
                        // does not check BasketID or IsParentOrder, while the list path does.
                        if (obj.TRXOrderReport.TradeUnit == selectedTraSecFund?.Content.TRXBalance.TradeUnit && CheckOrderFilter(obj.TRXOrderReport))
                            TraClientOrderComCollection.Children.Insert(0, obj);
                    }
            }
        }

        protected virtual void OnTRXOrderReportList(List<OrderInfo> obj)
        {
            // Nothing is stored until at least one account exists. Orders that arrive before then
            // are picked up later, when the SelectedTraSecFund setter passes in DataCoach's full
            // list.
            if (obj != null && TraClientOrderComCollection != null && !TraSecFundCollection.IsEmpty())
            {
                // Only IPO orders with BasketID 0 whose TradeUnit belongs to a known account are
                // kept. ToList snapshots the matches before OrderInfos is changed.
                foreach (var item in obj.Where(i => i != null && i.TRXOrderReport != null && i.TRXOrderReport.ExtraTradingType == TRXExtraTradingRequestType.IPO && i.BasketID == 0 &&
                TraSecFundCollection.Contains(j => j.Content.TRXBalance.TradeUnit == i.TRXOrderReport.TradeUnit)).ToList())
                {
                    if (!OrderInfos.Contains(i => i.TRXOrderReport.OrderID == item.TRXOrderReport.OrderID))
                        OrderInfos.Add(item);
                }

                TraClientOrderComCollection.Children = OrderInfos
                     .Where(i => !i.TRXOrderReport.IsParentOrder && i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.Content.TRXBalance.TradeUnit && CheckOrderFilter(i.TRXOrderReport))
                     .OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
            }
        }

        private bool CheckOrderFilter(TRXOrderReport orderInfo)
        {
            // OnTheWay maps to NEW, Completed to FILLED or PARTIALLY_FILLED, and Cancel to
            // CANCELED. Any other filter value lets every status through.
            switch (NormalOrderFilterIndex)
            {
                case OrderFilter.OnTheWay:
                    return orderInfo.OrderStatus == TRXOrderStatus.NEW;
                case OrderFilter.Completed:
                    return (orderInfo.OrderStatus == TRXOrderStatus.FILLED || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED);
                case OrderFilter.Cancel:
                    return (orderInfo.OrderStatus == TRXOrderStatus.CANCELED);
            }
            return true;
        }

        #region 点击事件方法

        private void DoCancelAllOrderCommand()
        {
            // Passes every order currently visible, after the account and status filters, not
            // every stored order, together with a prompt text.
            BusinessHelper.CancelOrder(TraClientOrderComCollection.Children.ToList(), "撤销全部订单?");
        }

        private void DoCancelOrderCommand()
        {
            // Rows whose IsSelected is null count as not selected.
            BusinessHelper.CancelOrder(TraClientOrderComCollection.Children.Where(x => x.IsSelected.GetValueOrDefault()).ToList(), "撤销选中订单?");
        }

        /// <summary>
        /// 申购新股
        /// </summary>
        private void DoIPOCommand()
        {
            // Null when IPOList is null, and empty when nothing is checked. Both cases end at the
            // toast below.
            List<SelectorItem<IPO>> list = IPOList?.Where(i => i.IsSelected)?.ToList();
            if (list.IsEmpty())
            {
                Toast.Show("未选中任何新股进行申购");
                return;
            }

            // Orders are sent only when the confirmation view returns true.
            if (IPOSureView.Show(list))
            {
                foreach (var item in list)
                {
                    // A zero quantity ends the whole loop. Offerings earlier in the list have
                    // already been ordered and unchecked, later ones are not sent and stay
                    // checked, and the completion toast is skipped.
                    if (item.Content.Quantity == 0)
                    {
                        Toast.Show("代码[" + item.Content.IPOSecurity.IpoSymbol + "]申购数量为[0]");
                        return;
                    }
                    // Sends one limit buy per checked offering, at the row's Price, on the market
                    // converted from Destintion, for the selected account.
                    HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx
                    {
                        ExtraTradingType = TRXExtraTradingRequestType.IPO,
                        Market = Utils.Convert(item.Content.IPOSecurity.Destintion),
                        PriceType = TRXPriceType.LIMIT,
                        Quantity = item.Content.Quantity,
                        Side = TRXSide.BUY,
                        Symbol = item.Content.IPOSecurity.IpoSymbol,
                        Price = item.Content.Price,
                        TradeUnit = SelectedTraSecFund.Content.TRXBalance.TradeUnit
                    });
                    // Unchecking after sending keeps a repeated click from ordering the same
                    // offering twice.
                    item.IsSelected = false;
                }

                Toast.Show("[申购]下单完成");
            }
        }

        /// <summary>
        /// Merges subscription results for the selected account, one row per Symbol: a repeated
        /// Symbol updates its row in place.
        /// </summary>
        private void OnApplyingNewStockIPOResult(ApplyingNewStockIPOResultList list, DataOp? dataOp)
        {
            if (list.RequestId == applyingNewIPORequestID)
            {
                if (!list.Messages.IsEmpty())
                    foreach (var item in list.Messages.Where(i => i.Account == SelectedTraSecFund.Content.TRXBalance.TradeUnit))
                    {
                        ApplyingNewStockIPOResultModel result = ApplyingNewStockIPOResultList.FirstOrDefault(i => i.ApplyingNewStockIPOResult.Symbol == item.Symbol);
                        if (result == null)
                            ApplyingNewStockIPOResultList.Add(new ApplyingNewStockIPOResultModel(item));
                        else
                            result.ApplyingNewStockIPOResult = item;
                    }
            }
        }

        private void OnCsrAccount(List<CsrAccount> accounts)
        {
            foreach (var item in accounts)
            {
                // Connection state comes from the latest notice for this AccountID. With no
                // notice, the account counts as Disconnected with Normal status.
                var info = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == item.AccountID);
                var obj = TraSecFundCollection.FirstOrDefault(i => i.Content.TRXBalance?.TradeUnit == item.AccountID);
                if (obj != null)
                {
                    obj.Content.ConnectStatus = info?.ConnStatus ?? TRXTradeUnitConnectStatus.Disconnected;
                    obj.Content.Status = info?.Status ?? TRXTradeUnitStatus.Normal;
                    // Without a balance, a TRXBalanceEx holding only the TradeUnit is used.
                    // TRXBalance.TradeUnit is therefore always set, which the account matching
                    // throughout this class relies on.
                    obj.Content.TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new TRXBalanceEx { TradeUnit = item.AccountID };
                }
                else
                {
                    TraSecFundCollection.Add(new SelectorItem<TraSecFund>
                    {
                        Content = new TraSecFund
                        {
                            ConnectStatus = info?.ConnStatus ?? TRXTradeUnitConnectStatus.Disconnected,
                            Status = info?.Status ?? TRXTradeUnitStatus.Normal,
                            TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new TRXBalanceEx { TradeUnit = item.AccountID }
                        }
                    });
                }
            }
            // Only picks an account when none is selected. The assignment runs the setter, which
            // loads offerings and orders. An existing selection is kept and is not refreshed here.
            if (SelectedTraSecFund == null)
                SelectedTraSecFund = TraSecFundCollection.FirstOrDefault();
        }

        private void OnHistoryNewStockMatchNO(HistoryNewStockMatchNOList list, DataOp? dataOp)
        {
            if (list.RequestId == newStockMatchNORequestID)
            {
                if (!list.Messages.IsEmpty())
                    foreach (var item in list.Messages.Where(i => i.Account == SelectedTraSecFund.Content.TRXBalance.TradeUnit))
                    {
                        // Match rows are keyed by the SerialNo and ReportNo pair, so a repeated
                        // pair updates its row instead of adding one.
                        var dd = NewStockMatchNOModelList.FirstOrDefault(i => i.NewStockMatchNO.SerialNo == item.SerialNo && i.NewStockMatchNO.ReportNo == item.ReportNo);
                        if (dd != null)
                            dd.NewStockMatchNO = item;
                        else
                            NewStockMatchNOModelList.Add(new NewStockMatchNOModel { NewStockMatchNO = item });
                    }
            }
        }

        private void OnTRXBalance(List<TRXBalance> obj)
        {
            // Any balance change re-runs the account handler over all CsrAccounts, which refreshes
            // every account's balance and status.
            OnCsrAccount(DataCoach.Instance.GetDataList<CsrAccount>());
        }

        private void RequestApplyingNewIPO()
        {
            // Clears the list before querying, so a reply fills it fresh. A SelectedTraSecFund is
            // required here. The reply is merged by OnApplyingNewStockIPOResult.
            ApplyingNewStockIPOResultList.Clear();
            applyingNewIPORequestID = HttpChannel.QueryApplyingNewIPOResultRequest(StartTime, endTime, SelectedTraSecFund.Content.TRXBalance.TradeUnit);
        }

        private void RequestsNewStockMatch()
        {
            NewStockMatchNOModelList.Clear();
            // The returned id becomes the only RequestId that OnHistoryNewStockMatchNO will
            // accept.
            newStockMatchNORequestID = HttpChannel.QueryHistoryNewStockMatchNORequest(StartTime, EndTime, SelectedTraSecFund.Content.TRXBalance.TradeUnit);
        }

        private void UserConfig_PropertyChanged(string propertyName)
        {
            if (propertyName == nameof(UserConfig.IPOFilter))
                SelectedTraSecFund = SelectedTraSecFund;
        }
        #endregion 点击事件方法
    }
}
