/*
 * Runs an IPO subscription screen: it keeps the trade-unit funds, a filtered IPO list with
 * per-security quotas, a single-order form, batch ordering, a filtered view of IPO orders and two
 * result queries. Account and balance notifications feed OnCsrAccount, which builds
 * TraSecFundCollection and picks the first fund when none is selected. Choosing a fund rebuilds
 * IPOList and re-merges cached orders. Order reports gather in OrderInfos, and the visible
 * TraClientOrderComCollection.Children is derived from them by trade unit and
 * NormalOrderFilterIndex. Query replies are accepted only when their RequestId equals the id saved
 * when that query was sent.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace GALRETRA.UI.Controls
{
    // TracingFun: 打新股
    public class UcPublicOfferingSubscribeViewModel : BaseViewModel
    {
        #region 属性
        /// <summary>
        /// 临时的订单列表
        /// 部分服务端实现有问题，OnTRXOrderReport(Type1)不一定返回所有的父订单
        /// </summary>
        private readonly List<OrderInfo> OrderInfos = new List<OrderInfo>();


        /// <summary>
        /// 申请新股中签结果(IPO)查询请求ID
        /// </summary>
        private long applyingNewIPORequestID;

        /// <summary>
        /// Applying-result rows, cleared by RequestApplyingNewIPO and upserted by Symbol in
        /// OnApplyingNewStockIPOResult.
        /// </summary>
        private DispatcherObservableCollection<ApplyingNewStockIPOResultModel> applyingNewStockIPOResultList = new DispatcherObservableCollection<ApplyingNewStockIPOResultModel>();

        /// <summary>
        /// Midnight of the construction day; with startTime this gives a one-day default window,
        /// e.g. built at 15:00 gives yesterday 00:00 to today 00:00.
        /// </summary>
        private DateTime endTime = DateTime.Now.Date;

        /// <summary>
        /// 新股列表
        /// </summary>
        private DispatcherObservableCollection<SelectorItem<IPO>> ipoList;

        /// <summary>
        /// 新股摇珠中签结果
        /// </summary>
        private DispatcherObservableCollection<NewStockMatchNOModel> newStockMatchNOModelList = new DispatcherObservableCollection<NewStockMatchNOModel>();

        /// <summary>
        /// 新股摇珠中签结果查询请求ID
        /// </summary>
        private long newStockMatchNORequestID;

        /// <summary>
        /// 当日订单筛选类型
        /// </summary>
        private OrderFilter normalOrderFilterIndex;

        /// <summary>
        /// 当前选择的交易资金单元
        /// </summary>
        private SelectorItem<TraSecFund> selectedTraSecFund;

        /// <summary>
        /// Captured once at construction, so the default does not move forward if the screen stays
        /// open past midnight.
        /// </summary>
        private DateTime startTime = DateTime.Now.AddDays(-1).Date;

        /// <summary>
        /// 交易客户端订单
        /// </summary>
        private Selectable<OrderInfo> traClientOrderComCollection = new Selectable<OrderInfo>();

        /// <summary>
        /// One entry per CsrAccount, keyed by TRXBalance.TradeUnit equal to the account's
        /// AccountID; entries are updated in place rather than replaced.
        /// </summary>
        private DispatcherObservableCollection<SelectorItem<TraSecFund>> traSecFundCollection = new DispatcherObservableCollection<SelectorItem<TraSecFund>>();
        #endregion

        public UcPublicOfferingSubscribeViewModel()
        {
            // Account and balance list events both end in OnCsrAccount, which rebuilds fund
            // entries from the latest cached lists.
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.SubEvent<TRXBalance>(OnTRXBalance);

            // Query replies arrive per message; the handlers drop any whose RequestId differs from
            // the id stored by the matching request method.
            DataCoach.Instance.SubSingleEvent<HistoryNewStockMatchNOList>(OnHistoryNewStockMatchNO);
            DataCoach.Instance.SubSingleEvent<ApplyingNewStockIPOResultList>(OnApplyingNewStockIPOResult);

            DataCoach.Instance.SubSingleEvent<TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice);

            // OrderInfo is subscribed twice: this handler appends single reports, while the list
            // subscription below merges whole lists and rebuilds the view.
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnTRXOrderReport);

            IPOListCommand = new RelayCommand(DoIPOListCommand);
            IPOCommand = new RelayCommand(DoIPOCommand);
            CancelOrderCommand = new RelayCommand(DoCancelOrderCommand);
            CancelAllOrderCommand = new RelayCommand(DoCancelAllOrderCommand);
            NewStockMatchCommand = new RelayCommand(RequestsNewStockMatch);
            ApplyingNewIPOCommand = new RelayCommand(RequestApplyingNewIPO);

            DataCoach.Instance.SubEvent<OrderInfo>(OnTRXOrderReportList);

            // These queries read SelectedTraSecFund.Content, so in the constructor they run only
            // when a fund is already selected.
            if (SelectedTraSecFund != null)
            {
                RequestsNewStockMatch();
                RequestApplyingNewIPO();
            }

            // Only IPOFilter changes are acted on, by re-running the SelectedTraSecFund setter.
            UserConfig.OnUserConfigChanged += UserConfig_PropertyChanged;

            IPOCallBack = new CallBackCommand(DoIPOCallBack);

            // QuantityTypes leaves out Min while AllQuantityTypes keeps every value.
            QuantityTypes = this.Enums<QuantityType>().Where(i => i != QuantityType.Min).ToList();
            PriceTypeList = this.Enums<OrderPriceType>().ToList();
            AllQuantityTypes = this.Enums<QuantityType>().ToList();

            // DoSetQuantity dereferences PerIPO, so the command is disabled until a security is
            // picked; the batch commands need a non-empty IPOList.
            SetQuantity = new RelayCommand<QuantityType>(DoSetQuantity, i => PerIPO != null);
            SetAllQuantity = new RelayCommand<QuantityType>(DoSetAllQuantity, i => !IPOList.IsEmpty());
            SetAllPrice = new RelayCommand<OrderPriceType>(DoSetAllPrice, i => !IPOList.IsEmpty());
            // Reconnect is offered only for a fund whose ConnectStatus is not Connected, and never
            // for null.
            ReConnectCommand = new RelayCommand<TraSecFund>(DoReConnectCommand, i => i != null && i.ConnectStatus != TRXTradeUnitConnectStatus.Connected);
        }

        #region 订阅
        /// <summary>
        /// 获取或设置 交易账户资金
        /// </summary>
        public DispatcherObservableCollection<SelectorItem<TraSecFund>> TraSecFundCollection { get => traSecFundCollection; set => Set(ref traSecFundCollection, value); }

        /// <summary>
        /// Null until a fund is selected with matching securities, since the field has no
        /// initializer; DoIPOCallBack uses a null-conditional for that case.
        /// </summary>
        public DispatcherObservableCollection<SelectorItem<IPO>> IPOList { get => ipoList; set => Set(ref ipoList, value); }

        public DispatcherObservableCollection<NewStockMatchNOModel> NewStockMatchNOModelList { get => newStockMatchNOModelList; set => Set(ref newStockMatchNOModelList, value); }

        public OrderFilter NormalOrderFilterIndex
        {
            get => normalOrderFilterIndex;
            set
            {
                // The value is stored before the rebuild because CheckOrderFilter reads
                // NormalOrderFilterIndex.
                Set(ref normalOrderFilterIndex, value);

                // The view is rebuilt from the full OrderInfos cache, not from the current
                // Children, because Children already holds only orders that passed the old filter;
                // parent orders are excluded and the newest OrderTime comes first.
                TraClientOrderComCollection.Children = OrderInfos
                    .Where(i => !(i.TRXOrderReport.IsParentOrder) && i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.Content.TRXBalance.TradeUnit && CheckOrderFilter(i.TRXOrderReport))
                    .OrderByDescending(i => i.TRXOrderReport.OrderTime)
                    .ToDispatcherObservableCollection();
            }
        }

        public DispatcherObservableCollection<ApplyingNewStockIPOResultModel> ApplyingNewStockIPOResultList { get => applyingNewStockIPOResultList; set => Set(ref applyingNewStockIPOResultList, value); }

        /// <summary>
        /// Read from DataCoach on every access, not cached.
        /// </summary>
        public UserConfig UserConfig => DataCoach.Instance.GetUserConfig();

        public Selectable<OrderInfo> TraClientOrderComCollection { get => traClientOrderComCollection; set => Set(ref traClientOrderComCollection, value); }

        public SelectorItem<TraSecFund> SelectedTraSecFund
        {
            get => selectedTraSecFund;
            set
            {
                // Stored first so the quota lookup and OnTRXOrderReportList below see the new
                // fund.
                Set(ref selectedTraSecFund, value);

                // IPOFilter is a comma-separated prefix list; e.g. "07,08," splits into "07", "08"
                // and "", and the empty entry is dropped so only symbols starting with 07 or 08
                // pass.
                var value_filter = UserConfig.IPOFilter?.Split(',').Where(i => i != "");
                // Only securities with Status "Normal" and an IssueType above BookbuildingIssueTypeBook
                // (the inquiry phase, listed by the inquiry screen) are offered; the prefix filter
                // matches the start of Symbol.
                var filterIPOs = DataCoach.Instance.GetData<IPOSecurity>()?.Where(i => i.Status == "Normal" && (value_filter.IsEmpty() || value_filter?.Contains(j => i.Symbol.StartsWith(j)) == true) && i.IssueType > IssueType.BookbuildingIssueTypeBook).ToList();
                // A fund is required because each quota is looked up with
                // value.Content.TRXBalance.TradeUnit; otherwise IPOList becomes an empty
                // collection rather than null.
                if (!filterIPOs.IsEmpty() && value != null)
                {
                    // Each entry carries the quota for its market and the newly selected trade
                    // unit, so the list is rebuilt on every selection change.
                    IPOList = filterIPOs
                        .Select(i => new SelectorItem<IPO>() { Content = new IPO() { IPOSecurity = i, IPOQuota = DataCoach.Instance.GetIPOQuota(i.Destintion, value.Content.TRXBalance.TradeUnit) } })
                        .OrderBy(i => i.Content.IPOSecurity.IpoSymbol)
                        .ToDispatcherObservableCollection();
                }
                else
                {
                    IPOList = new DispatcherObservableCollection<SelectorItem<IPO>>();
                }

                // Re-merges the cached orders so the order view switches to the newly selected
                // trade unit.
                OnTRXOrderReportList(DataCoach.Instance.GetDataList<OrderInfo>());
            }
        }

        public DateTime StartTime { get => startTime; set => Set(ref startTime, value); }

        private IPO perIPO;
        public IPO PerIPO
        {
            get => this.perIPO;
            set
            {
                // Setting null keeps Symbol, Market, Price and Quantity as they were; a non-null
                // IPO fills the form with LowPrice and HighAmount truncated to int.
                this.Set<IPO>(() => this.PerIPO, ref perIPO, value);

                if (value != null)
                {
                    this.Symbol = value.IPOSecurity.IpoSymbol;
                    this.Market = com.galretra.api.impl.Utils.Convert(value.IPOSecurity.Destintion);
                    this.Price = value.IPOSecurity.LowPrice;
                    this.Quantity = (int)value.IPOSecurity.HighAmount;
                }
            }
        }

        private int quantity;
        /// <summary>
        /// 获取或设置 申购数量
        /// </summary>
        public int Quantity { get => quantity; set => Set(ref quantity, value); }

        private double price;
        /// <summary>
        /// 获取或设置 申购价格
        /// </summary>
        public double Price { get => price; set => Set(ref price, value); }

        private string symbol;
        /// <summary>
        /// 获取或设置 申购代码
        /// </summary>
        public string Symbol { get => symbol; set => Set(ref symbol, value); }

        /// <summary>
        /// Order reports and applying results from any other market are ignored.
        /// </summary>
        public List<TRXMarket> Markets { get; } = new List<TRXMarket>() { TRXMarket.HK, TRXMarket.SH_A, TRXMarket.SZ_A };

        /// <summary>
        /// Nullable so the form can be blank; DoIPOCommand rejects null before ordering.
        /// </summary>
        private TRXMarket? market;
        /// <summary>
        /// 获取或设置 市场
        /// </summary>
        public TRXMarket? Market { get => market; set => Set(ref market, value); }
        #endregion

        #region 申购
        /// <summary>
        /// 交易客户端订单上报
        /// </summary>
        protected virtual void OnTRXOrderReport(OrderInfo obj, DataOp? dataOp = null)
        {
            // A report is cached only if it is a TRXOrderReportEx of IPO type in an allowed market
            // and its OrderID is not cached yet; a later report for an existing OrderID does not
            // replace the cached entry.
            if (obj != null)
            {
                if (obj.TRXOrderReport is TRXOrderReportEx reportEx && reportEx.ExtraTradingType == TRXExtraTradingRequestType.IPO && Markets.Contains(reportEx.Market) && !OrderInfos.Contains(i => i.TRXOrderReport.OrderID == obj.TRXOrderReport.OrderID))
                {
                    OrderInfos.Add(obj);
                    if (obj.TRXOrderReport.TradeUnit == selectedTraSecFund?.Content.TRXBalance.TradeUnit && CheckOrderFilter(obj.TRXOrderReport))
                    {
                        // Inserted at index 0 so a new order shows first, matching the
                        // OrderTime-descending rebuilds, and only when it belongs to the selected
                        // unit and passes the filter.
                        TraClientOrderComCollection.Children.Insert(0, obj);
                    }
                }
            }
        }

        /// <summary>
        /// 交易客户端订单列表更新
        /// </summary>
        protected virtual void OnTRXOrderReportList(List<OrderInfo> obj)
        {
            // Nothing happens before any fund exists, because orders are kept only for known trade
            // units; the SelectedTraSecFund setter re-runs this once OnCsrAccount selects a fund.
            if (obj != null && TraClientOrderComCollection != null && !TraSecFundCollection.IsEmpty())
            {
                // Kept orders are non-null IPO reports with BasketID 0, a trade unit among the
                // funds and an allowed market; ToList takes a snapshot before the cache is
                // changed.
                foreach (var item in obj.Where(i => i != null && i.TRXOrderReport is TRXOrderReportEx reportEx && reportEx.ExtraTradingType == TRXExtraTradingRequestType.IPO && i.BasketID == 0 && TraSecFundCollection.Contains(j => j.Content.TRXBalance.TradeUnit == i.TRXOrderReport.TradeUnit) && Markets.Contains(reportEx.Market)).ToList())
                {
                    // Deduplicated by OrderID; an already cached entry is left as it was.
                    if (!OrderInfos.Contains(i => i.TRXOrderReport.OrderID == item.TRXOrderReport.OrderID))
                    {
                        OrderInfos.Add(item);
                    }
                }

                // Same rebuild as in NormalOrderFilterIndex: parent orders excluded, selected unit
                // only, current filter, newest first.
                TraClientOrderComCollection.Children = OrderInfos
                    .Where(i => !(i.TRXOrderReport.IsParentOrder) && i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.Content.TRXBalance.TradeUnit && CheckOrderFilter(i.TRXOrderReport))
                    .OrderByDescending(i => i.TRXOrderReport.OrderTime)
                    .ToDispatcherObservableCollection();
            }
        }

        /// <summary>
        /// 交易单元连接状态更新
        /// </summary>
        private void OnTRXTradeUnitConnStatusNotice(TRXTradeUnitConnStatusNotice tRXTradeUnitConnStatusNotice, DataOp? dataop)
        {
            // The notice message is shown even when no fund matches its trade unit.
            if (!tRXTradeUnitConnStatusNotice.Message.IsEmpty())
            {
                Toast.Show(tRXTradeUnitConnStatusNotice.Message);
            }

            if (!TraSecFundCollection.IsEmpty())
            {
                // Every fund entry with the notice's trade unit is updated in place, so the
                // selection and bindings stay on the same objects.
                foreach (var item in TraSecFundCollection.Where(i => i.Content.TRXBalance.TradeUnit == tRXTradeUnitConnStatusNotice.TradeUnit))
                {
                    item.Content.Status = tRXTradeUnitConnStatusNotice.Status;
                    item.Content.ConnectStatus = tRXTradeUnitConnStatusNotice.ConnStatus;
                }
            }
        }

        public RelayCommand<TraSecFund> ReConnectCommand { get; set; }

        private void DoReConnectCommand(TraSecFund obj)
        {
            // Only the trade unit is sent; the command's CanExecute has already excluded null and
            // connected funds.
            HttpChannel.ReconnectTradeUnit(obj.TRXBalance.TradeUnit);
        }

        public RelayCommand<QuantityType> SetAllQuantity { get; set; }
        public RelayCommand<OrderPriceType> SetAllPrice { get; }
        public RelayCommand<QuantityType> SetQuantity { get; set; }

        public List<QuantityType> QuantityTypes { get; set; }
        public List<OrderPriceType> PriceTypeList { get; set; }
        public List<QuantityType> AllQuantityTypes { get; }

        /// <summary>
        /// Writes each list item's Content.Price, not the form Price; OrderPriceType values other
        /// than Min and Max leave prices unchanged.
        /// </summary>
        private void DoSetAllPrice(OrderPriceType orderPriceType)
        {
            foreach (SelectorItem<IPO> i in IPOList)
            {
                switch (orderPriceType)
                {
                    case OrderPriceType.Min:
                        i.Content.Price = i.Content.IPOSecurity.LowPrice;
                        break;
                    case OrderPriceType.Max:
                        i.Content.Price = i.Content.IPOSecurity.HighPrice;
                        break;
                }
            }
        }

        private void DoSetQuantity(QuantityType quantityType)
        {
            // Changes only the single-order form Quantity; CanExecute guarantees PerIPO is set.
            Quantity = GetQuantity(quantityType, PerIPO.IPOSecurity);
        }

        private void DoSetAllQuantity(QuantityType quantityType)
        {
            // Applies the fraction to every item in IPOList, whether selected or not.
            foreach (var item in IPOList)
            {
                item.Content.Quantity = GetQuantity(quantityType, item.Content.IPOSecurity);
            }
        }

        /// <summary>
        /// Starts from HighAmount, divides by the chosen fraction or takes LowAmount for Min,
        /// rounds down to a multiple of LowAmount, then raises the result to at least LowAmount.
        /// E.g. HighAmount 10000, LowAmount 500, OneThird: 3333, then 6 lots, giving 3000.
        /// </summary>
        private int GetQuantity(QuantityType quantityType, IPOSecurity iPOSecurity)
        {
            // Any QuantityType not listed in the switch keeps the full HighAmount.
            long quantity = iPOSecurity.HighAmount;
            switch (quantityType)
            {
                case QuantityType.OneHalf:
                    quantity /= 2;
                    break;
                case QuantityType.OneThird:
                    quantity /= 3;
                    break;
                case QuantityType.OneFourth:
                    quantity /= 4;
                    break;
                case QuantityType.OneFifth:
                    quantity /= 5;
                    break;
                case QuantityType.Min:
                    quantity = iPOSecurity.LowAmount;
                    break;
            }
            // Integer division drops the partial lot; a LowAmount of zero throws
            // DivideByZeroException here.
            quantity = quantity / iPOSecurity.LowAmount * (int)iPOSecurity.LowAmount;
            // Example: HighAmount 2000, LowAmount 500, OneFifth gives 400, which rounds to 0 and
            // is raised to 500.
            if (quantity < iPOSecurity.LowAmount)
            {
                quantity = iPOSecurity.LowAmount;
            }
            return (int)quantity;
        }

        public CallBackCommand IPOCallBack { get; set; }
        /// <summary>
        /// The filter is lowercased, but Symbol and IpoSymbol are matched case-sensitively; the
        /// third test compares against Chinese2Spell.FirstPY of Name, lowercased. Paging is
        /// zero-based: pageNum 2 with pageSize 20 skips 40 matches. Returns IPO contents, or null
        /// while IPOList is null.
        /// </summary>
        private IList DoIPOCallBack(string filter, int pageNum, int pageSize)
        {
            filter = filter?.ToLower() ?? string.Empty;
            return IPOList?
                .Where(i => i.Content.IPOSecurity.Symbol.Contains(filter) || i.Content.IPOSecurity.IpoSymbol.Contains(filter) || Chinese2Spell.FirstPY(i.Content.IPOSecurity.Name).ToLower().Contains(filter))
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .Select(i => i.Content)
                .ToList();
        }

        /// <summary>
        /// The Completed filter also shows partially filled orders, and Cancel covers cancelled and
        /// rejected orders; any other filter value shows every order.
        /// </summary>
        private bool CheckOrderFilter(TRXOrderReport orderInfo)
        {
            // Uses the current NormalOrderFilterIndex, so NormalOrderFilterIndex has to be set
            // before any rebuild that calls this.
            switch (NormalOrderFilterIndex)
            {
                case OrderFilter.Completed:
                    return orderInfo.OrderStatus == TRXOrderStatus.FILLED || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED;
                case OrderFilter.Cancel:
                    return orderInfo.OrderStatus == TRXOrderStatus.CANCELED || orderInfo.OrderStatus == TRXOrderStatus.REJECTED || orderInfo.OrderStatus == TRXOrderStatus.CANCELED;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 订单撤销
        /// </summary>
        public RelayCommand CancelAllOrderCommand { get; set; }
        private void DoCancelAllOrderCommand()
        {
            // Passes only the visible, filtered orders of the selected unit, not the whole
            // OrderInfos cache, with the confirmation text.
            BusinessHelper.CancelOrder(TraClientOrderComCollection.Children.ToList(), "撤销全部订单?");
        }

        /// <summary>
        /// 订单撤销
        /// </summary>
        public RelayCommand CancelOrderCommand { get; set; }
        private void DoCancelOrderCommand()
        {
            // IsSelected is nullable; an unset value counts as not selected.
            BusinessHelper.CancelOrder(TraClientOrderComCollection.Children.Where(x => x.IsSelected.GetValueOrDefault()).ToList(), "撤销选中订单?");
        }

        /// <summary>
        /// 获取或设置 结束时间
        /// </summary>
        public DateTime EndTime { get => endTime; set => Set(ref endTime, value); }

        public RelayCommand IPOListCommand { get; set; }
        //  批量申购
        private void DoIPOListCommand()
        {
            // Only ticked IPOList rows are ordered, and IPOSureView.Show must return true before
            // anything is sent.
            List<SelectorItem<IPO>> selectedIPOs = IPOList?.Where(i => i.IsSelected).ToList();
            if (selectedIPOs.IsEmpty())
            {
                Toast.Show("未选中任何新股进行申购");
                return;
            }

            if (IPOSureView.Show(selectedIPOs))
            {
                foreach (var item in selectedIPOs)
                {
                    // A zero quantity stops the loop: rows ordered earlier in this pass stay
                    // ordered and unticked, later rows keep their tick and are not sent.
                    if (item.Content.Quantity == 0)
                    {
                        Toast.Show("代码[" + item.Content.IPOSecurity.IpoSymbol + "]申购数量为[0]");
                        return;
                    }

                    // Each row is a limit buy at its own price and quantity, in the market
                    // converted from Destintion, for the fund selected when the loop runs.
                    HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx()
                    {
                        ExtraTradingType = TRXExtraTradingRequestType.IPO,
                        Market = com.galretra.api.impl.Utils.Convert(item.Content.IPOSecurity.Destintion),
                        PriceType = TRXPriceType.LIMIT,
                        Quantity = item.Content.Quantity,
                        Side = TRXSide.BUY, // 只支持买
                        Symbol = item.Content.IPOSecurity.IpoSymbol,
                        Price = item.Content.Price,
                        TradeUnit = SelectedTraSecFund.Content.TRXBalance.TradeUnit
                    });
                    // Unticked after sending so a repeated batch does not resend it.
                    item.IsSelected = false;
                }

                Toast.Show("[申购]下单完成");
            }
        }

        public RelayCommand IPOCommand { get; set; }

        //  一键申购(单笔)
        private void DoIPOCommand()
        {
            // 判断 市场 和 证券代码

            if (Symbol.IsEmpty())
            {
                Toast.Show("[代码]不能为空");
                return;
            }
            // Checks run symbol, market, quantity, then price; the first failure shows a toast and
            // nothing is sent.
            if (Market == null)
            {
                Toast.Show("[市场]不能为空");
                return;
            }

            if (Quantity == 0)
            {
                Toast.Show("代码[" + Symbol + "]申购数量为[0]");
                return;
            }

            // Exact comparison with zero; any nonzero price, however small, passes.
            if (Price == 0)
            {
                Toast.Show("代码[" + Symbol + "]申购价格为[0]");
                return;
            }

            // 提醒
            if (DataCoach.Instance.GetUserConfig().IsTipOrderSure && MessageBoxEx.Show("是否对代码[" + Symbol + "]申购?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () => { DataCoach.Instance.GetUserConfig().IsTipOrderSure = false; }) != MessageBoxResult.Yes) return;

            // 下单
            HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx() { ExtraTradingType = TRXExtraTradingRequestType.IPO, Market = Market.GetValueOrDefault(), PriceType = TRXPriceType.LIMIT, Quantity = Quantity, Side = TRXSide.BUY, Symbol = Symbol, Price = Price, TradeUnit = SelectedTraSecFund.Content.TRXBalance.TradeUnit });
            // Shown once PlaceExtraOrder returns; this method does not check the result.
            Toast.Show("[申购]下单完成");

            // 清空订单参数
            if (DataCoach.Instance.GetUserConfig().IsClearOrderParams)
            {
                // PerIPO is cleared first, and because its setter ignores null, each form field is
                // reset separately; Market goes back to null.
                this.PerIPO = null;
                this.Symbol = null;
                this.Market = default;
                this.Price = default;
                this.Quantity = default;
            }
        }
        #endregion

        #region 新股中签结果摇号
        /// <summary>
        /// 新股摇珠中签结果
        /// </summary>
        public RelayCommand NewStockMatchCommand { get; set; }

        /// <summary>
        /// 申购结果查询
        /// </summary>
        public RelayCommand ApplyingNewIPOCommand { get; set; }

        /// <summary>
        /// Stale replies are dropped by RequestId; rows are kept only for the selected fund's trade
        /// unit and allowed markets, then upserted by Symbol, so a repeated symbol replaces the
        /// stored result.
        /// </summary>
        private void OnApplyingNewStockIPOResult(ApplyingNewStockIPOResultList list, DataOp? dataOp)
        {
            if (list.RequestId == applyingNewIPORequestID && !list.Messages.IsEmpty())
            {
                foreach (ApplyingNewStockIPOResult item in list.Messages.Where(i => i.Account == SelectedTraSecFund.Content.TRXBalance.TradeUnit && Markets.Contains(com.galretra.api.impl.Utils.Convert(i.Destintion))))
                {
                    var tmp = ApplyingNewStockIPOResultList.FirstOrDefault(i => i.ApplyingNewStockIPOResult.Symbol == item.Symbol);
                    if (tmp == null)
                    {
                        ApplyingNewStockIPOResultList.Add(new ApplyingNewStockIPOResultModel(item));
                    }
                    else
                    {
                        tmp.ApplyingNewStockIPOResult = item;
                    }
                }
            }
        }

        /// <summary>
        /// 交易账户更新
        /// </summary>
        private void OnCsrAccount(List<CsrAccount> accounts)
        {
            // For each account, the cached connection notice and balance are matched by AccountID;
            // connection fields fall back to defaults when no notice exists.
            foreach (var item in accounts)
            {
                TRXTradeUnitConnStatusNotice notice = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == item.AccountID);
                var tmp = TraSecFundCollection.FirstOrDefault(i => i.Content.TRXBalance?.TradeUnit == item.AccountID);
                if (tmp != null)
                {
                    tmp.Content.ConnectStatus = notice?.ConnStatus ?? default;
                    tmp.Content.Status = notice?.Status ?? default;
                    // Both branches set a non-null TRXBalance, using a TRXBalanceEx with only
                    // TradeUnit when no balance is cached, which the TradeUnit lookups elsewhere
                    // rely on.
                    tmp.Content.TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ??
                        new TRXBalanceEx() { TradeUnit = item.AccountID };
                }
                else
                {
                    TraSecFundCollection.Add(new SelectorItem<TraSecFund>()
                    {
                        Content = new TraSecFund()
                        {
                            ConnectStatus = notice?.ConnStatus ?? default,
                            Status = notice?.Status ?? default,
                            TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ??
                            new TRXBalanceEx() { TradeUnit = item.AccountID }
                        }
                    });
                }
            }
            // The first fund is auto-selected only once; assigning it runs the setter that builds
            // IPOList and the order view.
            if (this.SelectedTraSecFund == null)
            {
                this.SelectedTraSecFund = this.TraSecFundCollection.FirstOrDefault();
            }
        }

        /// <summary>
        /// 新股摇珠中签结果
        /// </summary>    
        private void OnHistoryNewStockMatchNO(HistoryNewStockMatchNOList list, DataOp? dataOp)
        {
            // Stale replies are dropped by RequestId; rows for the selected fund's account are
            // upserted by the SerialNo and ReportNo pair.
            if (list.RequestId == newStockMatchNORequestID && !list.Messages.IsEmpty())
            {
                foreach (HistoryNewStockMatchNO item in list.Messages.Where(i => i.Account == SelectedTraSecFund.Content.TRXBalance.TradeUnit))
                {
                    var tmp = NewStockMatchNOModelList.FirstOrDefault(i => i.NewStockMatchNO.SerialNo == item.SerialNo && i.NewStockMatchNO.ReportNo == item.ReportNo);
                    if (tmp != null)
                    {
                        tmp.NewStockMatchNO = item;
                    }
                    else
                    {
                        NewStockMatchNOModelList.Add(new NewStockMatchNOModel() { NewStockMatchNO = item });
                    }
                }
            }
        }

        /// <summary>
        /// 交易资金更新
        /// </summary>
        private void OnTRXBalance(List<TRXBalance> obj)
        {
            // The balance list passed in is not read; the cached accounts are merged again, and
            // OnCsrAccount picks up the newest cached balances.
            this.OnCsrAccount(DataCoach.Instance.GetDataList<CsrAccount>());
        }

        /// <summary>
        /// 请求申购结果
        /// </summary>
        private void RequestApplyingNewIPO()
        {
            // Cleared before sending so only the new query's replies fill the list; the stored id
            // makes late replies to earlier queries ignored. SelectedTraSecFund must be non-null
            // here.
            ApplyingNewStockIPOResultList.Clear();
            applyingNewIPORequestID = HttpChannel.QueryApplyingNewIPOResultRequest(StartTime, endTime, SelectedTraSecFund.Content.TRXBalance.TradeUnit);
        }

        /// <summary>
        /// 请求摇珠结果
        /// </summary>
        private void RequestsNewStockMatch()
        {
            // Same pattern as RequestApplyingNewIPO: clear, send for StartTime to EndTime and the
            // selected trade unit, keep the returned id.
            NewStockMatchNOModelList.Clear();
            newStockMatchNORequestID = HttpChannel.QueryHistoryNewStockMatchNORequest(StartTime, EndTime, SelectedTraSecFund.Content.TRXBalance.TradeUnit);
        }

        /// <summary>
        /// 配置属性改变
        /// </summary>
        /// <param name="propertyName"></param>
        private void UserConfig_PropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(UserConfig.IPOFilter):
                    // Assigning the current fund to itself re-runs the setter body, rebuilding
                    // IPOList with the new prefix filter and refreshing the order view.
                    this.SelectedTraSecFund = this.SelectedTraSecFund;
                    break;
            }
        }
        #endregion
    }
}
