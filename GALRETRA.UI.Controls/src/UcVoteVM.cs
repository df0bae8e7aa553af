/*
 * Drives an online shareholder-voting screen: it lists meetings from the shared data cache, loads
 * the chosen meeting's proposals as VoteBill rows, and sends one extra-trading order per eligible
 * row through the selected trade unit. Row statuses and the three comma lists stay in step in both
 * directions: editing a list sets the matching rows, and a row change rebuilds the lists through a
 * static VoteBill event. Account and connection data build the trade-unit collection and the
 * product list, and the chosen product and fund keep each other selected. Online-voting order
 * reports are merged, kept once per order ID and filtered to the selected trade unit for display.
 * The constructor must create the notification wrappers before subscribing, because the subscribed
 * handlers write into them.
 */
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public class UcVoteVM : BaseViewModel
    {
        /// <summary>
        /// Meeting and vote events from the cache are handed to these wrappers rather than handled
        /// directly.
        /// </summary>
        private DelayNotification<EX_Meeting> DelayNotificationMeeting;
        private DelayNotification<EX_Vote> DelayNotificationVote;
        private string favorBill;
        private bool isShowAccumulateBill;
        private bool isShowExpired;
        private bool isShowNormalBill;
        private bool isShowNotStarted;
        private bool isShowZeroPositionUnit;
        private List<EX_Meeting> meetings;
        private string oppositionBill;
        /// <summary>
        /// Fixed set of the four statuses in this order; a new list can be assigned through
        /// BillStatuses.
        /// </summary>
        private List<BillStatus> billStatuses = new List<BillStatus>
        {
             BillStatus.UnVote, BillStatus.Favor, BillStatus.Opposition, BillStatus.Waiver
        };
        public List<BillStatus> BillStatuses {
            get { return billStatuses; }
            set { billStatuses = value; }
        }

        private Tuple<CsrProduct, CsrAccount> product;
        private IEnumerable<Tuple<CsrProduct, CsrAccount>> productListSource;
        private EX_Meeting selectedMeeting;
        private TraSecFund selectedTraSecFund;
        private EX_Stock stock;
        private DispatcherObservableCollection<VoteBill> voteBillList;
        private string waiverBill;
        /// <summary>
        /// OrderInfos keeps accepted top-level voting reports in arrival order and is the source of
        /// the displayed list; OrderMap indexes those reports and their children by OrderID so a
        /// repeated report is not added twice.
        /// </summary>
        private readonly List<OrderInfo> OrderInfos = new List<OrderInfo>();
        private readonly Dictionary<long, OrderInfo> OrderMap = new Dictionary<long, OrderInfo>();
        /// <summary>
        /// Its Children hold the non-parent reports of the selected trade unit, newest first.
        /// </summary>
        private Selectable<OrderInfo> traClientOrderComCollection = new Selectable<OrderInfo>();
        private DispatcherObservableCollection<TraSecFund> traSecFundCollection = new DispatcherObservableCollection<TraSecFund>();

        public bool IsShowZeroPositionUnit
        {
            get { return isShowZeroPositionUnit; }
            set { Set(() => IsShowZeroPositionUnit, ref isShowZeroPositionUnit, value); }
        }

        /// <summary>
        /// Assigning a comma list sets each row whose ProposalCode text matches an entry to Favor;
        /// an empty value returns all Favor rows to UnVote.
        /// </summary>
        public string FavorBill
        {
            get { return favorBill; }
            set
            {
                Set(() => FavorBill, ref favorBill, value);
                SetBillStatus(BillStatus.Favor, value);
            }
        }

        public RelayCommand<DataGrid> FavorCommand { get; set; }

        public bool IsShowAccumulateBill
        {
            get { return isShowAccumulateBill; }
            set { Set(() => IsShowAccumulateBill, ref isShowAccumulateBill, value); }
        }

        /// <summary>
        /// Changing either date filter re-runs SetMeetings, so the meeting list is refiltered at
        /// once.
        /// </summary>
        public bool IsShowExpired
        {
            get { return isShowExpired; }
            set
            {
                Set(() => IsShowExpired, ref isShowExpired, value);
                SetMeetings();
            }
        }

        public bool IsShowNormalBill
        {
            get { return isShowNormalBill; }
            set { Set(() => IsShowNormalBill, ref isShowNormalBill, value); }
        }

        public bool IsShowNotStarted
        {
            get { return isShowNotStarted; }
            set
            {
                Set(() => IsShowNotStarted, ref isShowNotStarted, value);
                SetMeetings();
            }
        }

        public CallBackCommand MeetingCallBack { get; set; }

        /// <summary>
        /// The first meeting is picked only while nothing is selected, so a later refresh keeps the
        /// current choice even when the new list no longer contains it.
        /// </summary>
        public List<EX_Meeting> Meetings
        {
            get { return meetings; }
            set
            {
                Set(() => Meetings, ref meetings, value);
                if (SelectedMeeting == null && !value.IsEmpty())
                {
                    SelectedMeeting = value.First();
                }
            }
        }

        public string OppositionBill
        {
            get { return oppositionBill; }
            set
            {
                Set(() => OppositionBill, ref oppositionBill, value);
                SetBillStatus(BillStatus.Opposition, value);
            }
        }

        public RelayCommand<DataGrid> OppositionCommand { get; set; }

        public RelayCommand OrderCommand { get; set; }

        /// <summary>
        /// Setting a product selects the fund with the same trade unit, and that setter sets
        /// Product back; the reference checks in both setters end the round trip at the latest when
        /// the same fund is found again. The visible order list is rebuilt for the new account on
        /// every set, including a null one.
        /// </summary>
        public Tuple<CsrProduct, CsrAccount> Product
        {
            get { return product; }
            set
            {
                var oldValue = product;
                Set(() => Product, ref product, value);
                if (value != null && value != oldValue)
                {
                    SelectedTraSecFund = TraSecFundCollection.FirstOrDefault(i => i.TRXBalance.TradeUnit == value.Item2.AccountID);
                }
                OnTRXOrderReportList(DataCoach.Instance.GetDataList<OrderInfo>());
            }
        }

        /// <summary>
        /// As built by CreateProductList the sequence is deferred, so each enumeration re-reads the
        /// cache and creates new tuples; the first entry is taken only when no product is selected
        /// yet.
        /// </summary>
        public IEnumerable<Tuple<CsrProduct, CsrAccount>> ProductListSource
        {
            get { return productListSource; }
            set
            {
                Set(() => ProductListSource, ref productListSource, value);
                if (!value.IsEmpty() && Product == null)
                {
                    Product = value.FirstOrDefault();
                }
            }
        }

        public RelayCommand<TraSecFund> ReConnectCommand { get; set; }

        /// <summary>
        /// Each selection reloads the proposal rows and the stock for that meeting.
        /// </summary>
        public EX_Meeting SelectedMeeting
        {
            get { return selectedMeeting; }
            set
            {
                Set(() => SelectedMeeting, ref selectedMeeting, value);
                SetVote(value);
            }
        }

        /// <summary>
        /// Picks the first product whose account matches the fund's trade unit, or null when none
        /// matches or the product list is unset.
        /// </summary>
        public TraSecFund SelectedTraSecFund
        {
            get { return selectedTraSecFund; }
            set
            {
                var oldValue = selectedTraSecFund;
                Set(() => SelectedTraSecFund, ref selectedTraSecFund, value);
                if (value != null && value != oldValue)
                {
                    Product = ProductListSource?.FirstOrDefault(i => i.Item2.AccountID == value?.TRXBalance.TradeUnit);
                }
            }
        }

        public EX_Stock Stock
        {
            get { return stock; }
            set { Set(() => Stock, ref stock, value); }
        }

        public CallBackCommand StockCallBack { get; set; }

        public Selectable<OrderInfo> TraClientOrderComCollection
        {
            get { return traClientOrderComCollection; }
            set { Set(() => TraClientOrderComCollection, ref traClientOrderComCollection, value); }
        }

        public DispatcherObservableCollection<TraSecFund> TraSecFundCollection
        {
            get { return traSecFundCollection; }
            set { Set(() => TraSecFundCollection, ref traSecFundCollection, value); }
        }

        public RelayCommand<DataGrid> UnVoteCommand { get; set; }

        /// <summary>
        /// Assigning a new list rebuilds the three comma lists from it.
        /// </summary>
        public DispatcherObservableCollection<VoteBill> VoteBillList
        {
            get { return voteBillList; }
            set
            {
                Set(() => VoteBillList, ref voteBillList, value);
                BillStatusChanged();
            }
        }

        public string WaiverBill
        {
            get { return waiverBill; }
            set
            {
                Set(() => WaiverBill, ref waiverBill, value);
                SetBillStatus(BillStatus.Waiver, value);
            }
        }

        public RelayCommand<DataGrid> WaiverCommand { get; set; }

        /// <summary>
        /// InitProperty must run before InitSub, because the subscriptions assign to the
        /// DelayNotification fields it creates.
        /// </summary>
        public UcVoteVM()
        {
            InitProperty();
            InitCommand();
            InitSub();
        }
        /// <summary>
        /// CanExecute for the four vote commands: enabled only when a grid is passed and it has
        /// selected rows.
        /// </summary>
        private static bool EnableVote(DataGrid dg)
        {
            return dg != null && !dg.SelectedItems.IsEmpty();
        }

        /// <summary>
        /// Rebuilds the three comma lists from the grid, each ordered by ProposalCode. Setting them
        /// runs the setters, which call SetBillStatus, so any bill whose ProposalCode matches an
        /// entry is set again to that status.
        /// </summary>
        private void BillStatusChanged()
        {
            // Example: Favor rows with codes 3 and 1 give "1,3"; the doubles are joined with their
            // default ToString, the same text SetBillStatus compares against.
            List<double> favors = VoteBillList.Where(i => i.BillStatus == BillStatus.Favor).OrderBy(i => i.Vote.ProposalCode).Select(i => i.Vote.ProposalCode).ToList();
            FavorBill = string.Join(",", favors);
            List<double> oppositions = VoteBillList.Where(i => i.BillStatus == BillStatus.Opposition).OrderBy(i => i.Vote.ProposalCode).Select(i => i.Vote.ProposalCode).ToList();
            OppositionBill = string.Join(",", oppositions);
            List<double> waivers = VoteBillList.Where(i => i.BillStatus == BillStatus.Waiver).OrderBy(i => i.Vote.ProposalCode).Select(i => i.Vote.ProposalCode).ToList();
            WaiverBill = string.Join(",", waivers);
        }

        /// <summary>
        /// Lists only accounts that are active, logged in, and granted the Trade permission. They are sorted
        /// by AccountID. The product part of a pair is null when no product has the account's
        /// ProductID.
        /// </summary>
        private void CreateProductList()
        {
            List<CsrProduct> products = DataCoach.Instance.GetDataList<CsrProduct>();
            List<CsrAccount> accounts = DataCoach.Instance.GetDataList<CsrAccount>();
            // When either list is empty, ProductListSource is left as it was.
            if (!products.IsEmpty() && !accounts.IsEmpty())
            {
                // The whole chain is deferred: connection status and permissions are checked again
                // each time ProductListSource is enumerated, not once here.
                ProductListSource = accounts.Where(i => {
                    var connStatusNotice = DataCoach.Instance.GetDataList<com.galretra.api.TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == i.AccountID);
                    if (connStatusNotice != null && connStatusNotice != null
                    && connStatusNotice.Status == com.galretra.api.TRXTradeUnitStatus.Normal
                    && connStatusNotice != null && connStatusNotice.ConnStatus == com.galretra.api.TRXTradeUnitConnectStatus.Connected
                    ) {
                        // The account qualifies only if some permission entry that grants Trade
                        // has this account ID as its key.
                        return LoginInfo.AccountPermission.Where(j => j.Value.Contains(Permission.Trade)).Contains(j => j.Key == i.AccountID);
                    }
                    return false;
                }).Select(i => new Tuple<CsrProduct, CsrAccount>(products.FirstOrDefault(j => i != null && j != null && i.ProductID == j.ProductID), i))
                    .Where(i => i.Item2 != null).OrderBy(i => i.Item2.AccountID);
            }
        }

        private void DoFavorCommand(DataGrid obj)
        {
            Vote(BillStatus.Favor, obj.SelectedItems.Cast<VoteBill>());
        }

        /// <summary>
        /// Returns one zero-based page of meetings whose CompanyCode contains the filter, ignoring
        /// case, ordered by match position and then by code; with an empty filter every IndexOf is
        /// 0, so only the code order applies. Example: filter "60" puts 600000 (index 0) before
        /// 160000 (index 1), and pageNum 2 with pageSize 20 returns items 40 to 59.
        /// </summary>
        private IList DoMeetingCallBack(string filter, int pageNum, int pageSize)
        {
            filter = filter.ToUpper();
            List<EX_Meeting> outputs = DataCoach.Instance.GetData<EX_Meeting>()
                .Where(i => filter.IsEmpty() || i.CompanyCode.ToUpper().Contains(filter))
                .OrderBy(i => i.CompanyCode.ToUpper().IndexOf(filter)).ThenBy(i => i.CompanyCode)
                .Skip(pageNum * pageSize).Take(pageSize).ToList();
            return outputs;
        }

        private void DoOppositionCommand(DataGrid obj)
        {
            Vote(BillStatus.Opposition, obj.SelectedItems.Cast<VoteBill>());
        }

        /// <summary>
        /// Sends a separate request for each row; the meeting sequence, market, proposal code and
        /// vote code travel in the contract, market, price and symbol fields, and the trade unit is
        /// the selected fund's.
        /// </summary>
        private void DoOrderCommand()
        {
            if (!VoteBillList.IsEmpty())
            {
                foreach (var item in VoteBillList)
                {
                    com.galretra.api.TRXSingleOrderEx trxSingleOrder = new com.galretra.api.TRXSingleOrderEx
                    {
                        ContractNO = item.Vote.MeetingSequence,
                        ExtraTradingType = com.galretra.api.impl.TRXExtraTradingRequestType.OnlineVoting,
                        Market = item.Vote.Destination,
                        Price = item.Vote.ProposalCode,
                        PriceType = com.galretra.api.TRXPriceType.LIMIT,
                        Side = com.galretra.api.TRXSide.BUY,
                        Symbol = item.Vote.VoteCode,
                        TradeUnit = SelectedTraSecFund.TRXBalance.TradeUnit,
                    };
                    // The quantity field carries the vote. Cumulative proposals send their vote count.
                    // Non-cumulative proposals send the numeric value of the chosen status.
                    switch (item.Vote.VoteType)
                    {
                        case ProposalType.L:
                            {
                                // Cumulative proposals with a zero count are skipped, so they place no
                                // order.
                                if (item.VoteCount == 0) continue;
                                trxSingleOrder.Quantity = item.VoteCount;
                                break;
                            }
                        case ProposalType.P:
                            {
                                // The check uses the enum's numeric order: UnVote and any status
                                // numbered above Waiver send nothing, and the remaining statuses
                                // send their own number as the quantity.
                                if (item.BillStatus > BillStatus.Waiver || item.BillStatus == BillStatus.UnVote) continue;
                                trxSingleOrder.Quantity = (int)item.BillStatus;
                                break;
                            }
                    }
                    // A continue inside the switch moves to the next row, so skipped rows never
                    // reach this call.
                    HttpChannel.PlaceExtraOrder(trxSingleOrder);
                }
            }
        }

        private void DoReConnectCommand(TraSecFund obj)
        {
            // The trade unit comes from TRXBalance, which OnCsrAccount fills in for each fund it
            // creates.
            HttpChannel.ReconnectTradeUnit(obj.TRXBalance.TradeUnit);
        }

        /// <summary>
        /// Same paging as the meeting search, but a stock matches on MdSymbol or PinYin and is
        /// ordered by the filter's position in the symbol, then in the pinyin, then by symbol.
        /// </summary>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            filter = filter.ToUpper();
            List<EX_Stock> outputs = DataCoach.Instance.GetData<EX_Stock>()
                .Where(i => filter.IsEmpty() || i.MdSymbol.ToUpper().Contains(filter) || i.PinYin.ToUpper().Contains(filter))
                .OrderBy(i => i.MdSymbol.ToUpper().IndexOf(filter))
                .ThenBy(i => i.PinYin.ToUpper().IndexOf(filter))
                .ThenBy(i => i.MdSymbol)
                .Skip(pageNum * pageSize).Take(pageSize).ToList();
            return outputs;
        }

        private void DoUnVoteCommand(DataGrid obj)
        {
            Vote(BillStatus.UnVote, obj.SelectedItems.Cast<VoteBill>());
        }

        private void DoWaiverCommand(DataGrid obj)
        {
            Vote(BillStatus.Waiver, obj.SelectedItems.Cast<VoteBill>());
        }

        private void InitCommand()
        {
            StockCallBack = new CallBackCommand(DoStockCallBack);
            MeetingCallBack = new CallBackCommand(DoMeetingCallBack);
            // Reconnect is offered only for a non-null fund whose connection status is anything
            // other than Connected.
            ReConnectCommand = new RelayCommand<TraSecFund>(DoReConnectCommand, i => i != null &&
                i.ConnectStatus != com.galretra.api.TRXTradeUnitConnectStatus.Connected);
            FavorCommand = new RelayCommand<DataGrid>(DoFavorCommand, EnableVote);
            OppositionCommand = new RelayCommand<DataGrid>(DoOppositionCommand, EnableVote);
            WaiverCommand = new RelayCommand<DataGrid>(DoWaiverCommand, EnableVote);
            UnVoteCommand = new RelayCommand<DataGrid>(DoUnVoteCommand, EnableVote);
            OrderCommand = new RelayCommand(DoOrderCommand);
        }

        private void InitProperty()
        {
            // Both callbacks ignore the delivered item and reload from the cache; the vote
            // callback also releases the loading view that SetVote opened under the same "EX_Vote"
            // key.
            DelayNotificationMeeting = new DelayNotification<EX_Meeting>(i => { SetMeetings(); }, true);
            DelayNotificationVote = new DelayNotification<EX_Vote>(i =>
            {
                SetVote(SelectedMeeting);
                LoadingView.Release("EX_Vote");
            }, true);
            // With an empty cache this only sends the meeting query; the list is filled by a later
            // SetMeetings call, such as the one made from the meeting notification callback.
            SetMeetings();
        }

        private void InitSub()
        {
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            // The meeting and vote subscriptions only pass the item to the notification wrappers
            // created in InitProperty.
            DataCoach.Instance.SubSingleEvent<EX_Meeting>((m, d) =>
            {
                DelayNotificationMeeting.Value = m;
            }, false);
            DataCoach.Instance.SubSingleEvent<EX_Vote>((v, d) =>
            {
                DelayNotificationVote.Value = v;
            }, false);
            DataCoach.Instance.SubEvent<OrderInfo>(OnTRXOrderReportList);
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnTRXOrderReport, false);
            // The event is static, so a status change on any VoteBill instance rebuilds this view
            // model's comma lists.
            VoteBill.BillStatusChangedEvent += bill =>
            {
                BillStatusChanged();
            };
        }

        /// <summary>
        /// Rebuilds the product list, then updates or adds one fund per account in AccountID order;
        /// funds whose accounts are absent from obj stay in the collection.
        /// </summary>
        private void OnCsrAccount(List<CsrAccount> obj)
        {
            CreateProductList();
            foreach (var item in obj.OrderBy(i => i.AccountID))
            {
                var trxTradeUnitConnStatusNotice = DataCoach.Instance.GetDataList<com.galretra.api.TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == item.AccountID);
                TraSecFund traSecFund = TraSecFundCollection.FirstOrDefault(i => i.TRXBalance?.TradeUnit == item.AccountID);
                if (traSecFund != null)
                {
                    // Without a status notice, both statuses fall back to their enum default.
                    traSecFund.ConnectStatus = trxTradeUnitConnStatusNotice?.ConnStatus ?? default; ;
                    traSecFund.Status = trxTradeUnitConnStatusNotice?.Status ?? default; ;
                    // A placeholder balance carrying only the trade unit is used when none is
                    // cached, so each fund has a TRXBalance.TradeUnit for the lookups elsewhere in
                    // this class.
                    traSecFund.TRXBalance = DataCoach.Instance.GetDataList<com.galretra.api.TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new com.galretra.api.TRXBalanceEx { TradeUnit = item.AccountID };
                }
                else
                {
                    TraSecFundCollection.Add(new TraSecFund
                    {
                        ConnectStatus = trxTradeUnitConnStatusNotice?.ConnStatus ?? default,
                        Status = trxTradeUnitConnStatusNotice?.Status ?? default,
                        TRXBalance = DataCoach.Instance.GetDataList<com.galretra.api.TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ??new com.galretra.api.TRXBalanceEx{TradeUnit  =item.AccountID }
                    });
                }
            }
            // A fund is picked only while none is selected, so later account updates keep the
            // current choice.
            if (SelectedTraSecFund == null)
            {
                SelectedTraSecFund = TraSecFundCollection.FirstOrDefault();
            }
        }

        /// <summary>
        /// Handles one pushed report, kept only if it has BasketID 0, is an online-voting order and
        /// belongs to a listed trade unit.
        /// </summary>
        private void OnTRXOrderReport(OrderInfo obj, DataOp? dataOp = null)
        {
            if (obj != null && obj.BasketID == 0 && TraSecFundCollection.Contains(j => j.TRXBalance.TradeUnit == obj.TRXOrderReport.TradeUnit) && obj.TRXOrderReport?.ExtraTradingType == com.galretra.api.impl.TRXExtraTradingRequestType.OnlineVoting)
            {
                if (!OrderMap.ContainsKey(obj.TRXOrderReport.OrderID))
                {
                    OrderInfos.Add(obj);
                    OrderMap.Add(obj.TRXOrderReport.OrderID, obj);
                    // New non-parent reports of the selected unit go to the top, matching the
                    // newest-first order that OnTRXOrderReportList builds.
                    if (!obj.TRXOrderReport.IsParentOrder && obj.TRXOrderReport.TradeUnit == selectedTraSecFund?.TRXBalance.TradeUnit)
                    {
                        TraClientOrderComCollection.Children.Insert(0, obj);
                    }
                }
                // Children are indexed in OrderMap only and never added to OrderInfos, so they are
                // not shown; children with OrderID 0 are not indexed.
                if (!obj?.Children.IsEmpty()??false)
                {
                    foreach (OrderInfo childObj in obj.Children)
                    {
                        if (childObj.TRXOrderReport.OrderID != 0 && !OrderMap.ContainsKey(childObj.TRXOrderReport.OrderID))
                        {
                            OrderMap.Add(childObj.TRXOrderReport.OrderID, childObj);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges a batch the same way as OnTRXOrderReport, then rebuilds the visible list; nothing
        /// happens while no fund is listed, since no report could match one.
        /// </summary>
        private void OnTRXOrderReportList(List<OrderInfo> obj)
        {
            if (obj != null && TraClientOrderComCollection != null && !TraSecFundCollection.IsEmpty())
            {
                foreach (var item in obj.Where(i => i != null && i.TRXOrderReport.ExtraTradingType == com.galretra.api.impl.TRXExtraTradingRequestType.OnlineVoting && TraSecFundCollection.Contains(j =>
                j.TRXBalance.TradeUnit == i.TRXOrderReport.TradeUnit)).ToList())
                {
                    if (!OrderMap.ContainsKey(item.TRXOrderReport.OrderID))
                    {
                        OrderInfos.Add(item);
                        OrderMap.Add(item.TRXOrderReport.OrderID, item);
                    }
                    if (!item?.Children.IsEmpty() ?? false)
                    {
                        foreach (var child in item.Children)
                        {
                            if (child.TRXOrderReport.OrderID != 0 && !OrderMap.ContainsKey(child.TRXOrderReport.OrderID))
                            {
                                OrderMap.Add(child.TRXOrderReport.OrderID, child);
                            }
                        }
                    }
                }
                // Rebuilding from all of OrderInfos rather than just this batch is what lets a
                // change of Product show the new account's earlier orders.
                TraClientOrderComCollection.Children = OrderInfos
                    .Where(i => !i.TRXOrderReport.IsParentOrder && i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit)
                    .OrderByDescending(i => i.TRXOrderReport.OrderTime)
                    .ToDispatcherObservableCollection();
            }
        }

        /// <summary>
        /// Example: "1,3" sets the rows whose ProposalCode prints as "1" and "3"; tokens are not
        /// trimmed, so " 3" or "1.0" match nothing, and rows that already hold this status but are
        /// not listed keep it.
        /// </summary>
        private void SetBillStatus(BillStatus billStatus, string value)
        {
            if (!value.IsEmpty())
            {
                var billNumbers = value.Split(',');
                if (!billNumbers.IsEmpty())
                {
                    foreach (var item in billNumbers)
                    {
                        VoteBill voteBill = VoteBillList?.FirstOrDefault(i => i.Vote.ProposalCode.ToString() == item);
                        voteBill?.SetBillStatus(billStatus);
                    }
                }
            }
            else
            {
                // An empty list means no row should hold this status, so each row that has it
                // returns to UnVote.
                foreach (var item in VoteBillList ?? Enumerable.Empty<VoteBill>())
                {
                    if (item.BillStatus == billStatus)
                    {
                        item.SetBillStatus(BillStatus.UnVote);
                    }
                }
            }
        }

        private void SetMeetings()
        {
            var data = DataCoach.Instance.GetDataList<EX_Meeting>();
            // An empty cache triggers a server query and leaves Meetings unchanged.
            if (data.IsEmpty())
            {
                HttpChannel.QueryShareholderMeetings();
            }
            else
            {
                // Dates are compared without time: a meeting that ended yesterday needs
                // IsShowExpired, and one that begins tomorrow needs IsShowNotStarted.
                Meetings = data.Where(i => (IsShowExpired || i.EndDate.Date >= DateTime.Now.Date) && (IsShowNotStarted || i.BeginDate.Date <= DateTime.Now.Date)).OrderBy(i => i.CompanyCode).ToList();
            }
        }

        /// <summary>
        /// Does nothing for a null meeting, so the previous rows and stock stay.
        /// </summary>
        private void SetVote(EX_Meeting value)
        {
            var data = DataCoach.Instance.GetData<EX_Vote>();
            if (value != null)
            {
                // With no cached proposals for this meeting, the rows are cleared and the loading
                // view stays until the vote notification calls SetVote again.
                if (data == null || !data.Any(i => i.MeetingSequence == value.MeetingSequence))
                {
                    VoteBillList?.Clear();
                    LoadingView.Show(changTitle => { HttpChannel.QueryMeetingProposals(value.MeetingSequence); }, "正在加载", "EX_Vote");
                }
                else
                {
                    // Fresh VoteBill rows are created on each load, so earlier rows' statuses are
                    // not reused; assigning the list rebuilds the comma lists.
                    VoteBillList = data.Where(i => i.MeetingSequence == value.MeetingSequence).Select(i => new VoteBill { Vote = i }).OrderBy(i=>i.Vote.ProposalCode).ToDispatcherObservableCollection();
                }
                Stock = DataCoach.Instance.GetStock(value.CompanyCode, value.Destination);
            }
        }

        /// <summary>
        /// Cumulative proposals are voted by count, not by status, so this command leaves their status
        /// unchanged.
        /// </summary>
        private void Vote(BillStatus billStatus, IEnumerable<VoteBill> voteBills)
        {
            // Example: with rows of type P, L and P selected, Favor changes only the two P rows.
            foreach (var item in voteBills)
            {
                if (item.Vote.VoteType != ProposalType.L)
                {
                    item.BillStatus = billStatus;
                }
            }
        }
    }
}
