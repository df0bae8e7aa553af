/*
 * A view model that places ETF creation and redemption orders and online cash subscriptions for a
 * stock account on the SH or SZ market. Choosing a stock finds its ETF definition and builds a
 * table of constituents from the ETF legs. Each row holds the quantity needed for the entered
 * volume, the cash substitute amount and the account's position. Order and trade pushes for the
 * current account are kept in two lists, each without duplicates. A trade whose order is not yet
 * known waits in tradeCache, and a one-shot timer retries it until the order report can be found.
 * The constituent shortfall can also be sent to basket trading as a make-up basket.
 */
namespace GALRETRA.UI.Controls.ETF
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Windows;
    using System.Windows.Input;
    using GALRETRA.UI.Controls.ETF.Structs;
    using GALRETRA.UI.Controls.Models;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Framework.DataStructs;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
using AccountType = GALRETRA.UI.Structs.AccountType;

    /// <summary>
    /// ETF
    /// </summary>
    public class UcETFOrderViewModel : BaseTradeVM
    {
        /// <summary>
        /// Wires the commands and subscribes to position, creation-record and ETF-definition
        /// pushes, so those handlers can run from the moment the view model exists. It also starts
        /// the trade-retry timer and fills the subscription-type and side pickers, selecting the
        /// first entry of each map.
        /// </summary>
        public UcETFOrderViewModel()
        {
            MakeUpCommand = new RelayCommand<object>(OnMakeUp);
            // CanExecute turns false while OnDiffStock is running, which covers its two queries
            // and the one-second pause that follows them.
            DiffStockCommand = new RelayCommand<object>(OnDiffStock, (object x) => { return !isQueryPosition; });


            SyncETFCommand = new RelayCommand(DoSyncETFCommand, () =>
            {
                // Sync is offered only when an ETF is loaded and its list date, compared with
                // DateTime.Now, is before today.
                return ETFInfo != null && ETFInfo.TradingDay.Date < DateTime.Now.Date;
            });
            DataCoach.Instance.SubSingleEvent<TRXPosition>(OnConstituentPosition);
            DataCoach.Instance.SubSingleEvent<ETFCreationTradeRecord>(OnCreationTradeRecord);
            DataCoach.Instance.SubSingleEvent<EX_ETFSecurity>(OnETFSecurity);


            // The timer has AutoReset off, so each Elapsed fires only once. AddTradeReport and
            // RetryTRXTradeReport set Interval again to arm the next 200 ms retry.
            tradeTimer.Elapsed += (x, y) =>
            {
                RetryTRXTradeReport();
            };
            tradeTimer.Start();

            this.ETFCallBack = new CallBackCommand(this.DoETFCallBack);
            this.OptTypes = new Dictionary<TRXExtraTradingRequestType, string>()
            {
                {TRXExtraTradingRequestType.ETFHSMarketCR, "沪深ETF单市场与跨市场申赎" },
                {TRXExtraTradingRequestType.ETFHSCrossBorderCR, "沪深ETF跨境申赎" },
                {TRXExtraTradingRequestType.ETFMoneyCR, "货币ETF申赎" },
                {TRXExtraTradingRequestType.ETFBondCR, "债券ETF申赎" },
                {TRXExtraTradingRequestType.OnlineCapitalSubscription, "网上现金认购" }
            };
            this.SelectedOpt = this.OptTypes.First().Key;
            this.SideTypes = new Dictionary<TRXSide, string>()
            {
                {TRXSide.Creation, "申购" },
                {TRXSide.Redemption, "赎回" }
            };
            this.SelectedSide = this.SideTypes.First().Key;
        }

        /// <summary>
        /// Stock accounts are the only account type this order form accepts.
        /// </summary>
        public override AccountType[] AccountType
        {
            get { return new AccountType[] { GALRETRA.UI.Structs.AccountType.Stock }; }
        }

        /// <summary>
        /// 统计数据
        /// </summary>
        public DispatcherObservableCollection<TraSecConstituent> ConstituentSource
        {
            // Created lazily, so assigning null, as OnStockChanged does, yields a fresh empty
            // collection on the next read rather than a null.
            get { return constituentSource ?? (constituentSource = new DispatcherObservableCollection<TraSecConstituent>()); }
            set { this.Set(() => this.ConstituentSource, ref constituentSource, value); }
        }
        private DispatcherObservableCollection<TraSecConstituent> constituentSource;

        public ICommand DiffStockCommand { get; private set; }
        /// <summary>
        /// 委托股数
        /// </summary>
        public long EntrustVolume
        {
            get
            {
                return entrustVolume;
            }
            set
            {
                // OnEntrustVolumeChanged runs on every assignment, so setting the volume always
                // recomputes the constituent quantities.
                this.Set(() => this.EntrustVolume, ref entrustVolume, value);
                this.OnEntrustVolumeChanged();
            }
        }
        private long entrustVolume;


        /// <summary>
        /// Paged search source for the ETF picker, backed by DoETFCallBack.
        /// </summary>
        public CallBackCommand ETFCallBack { get; set; }


        /// <summary>
        /// ETF 信息
        /// </summary>
        public EX_ETFSecurity ETFInfo
        {
            get
            {
                return etfInfo;
            }
            set
            {
                // Assigning an ETF whose TradingDay is before today shows a toast that asks the
                // user to press the sync button. The assignment itself still goes through.
                this.Set(() => this.ETFInfo, ref etfInfo, value);
                if (ETFInfo != null)
                {
                    if (ETFInfo.TradingDay.Date < DateTime.Now.Date)
                    {
                        Toast.Show(string.Format("[{0}]交易日为[{1:yyyy-MM-dd}],请点击[同步ETF]按钮", ETFInfo.Symbol, ETFInfo.TradingDay));
                    }
                }
            }
        }
        private EX_ETFSecurity etfInfo;

        /// <summary>
        /// ETF 静态数据
        /// </summary>
        public EX_ETFSecurity ETFSecurity
        {
            get
            {
                return eTFSecurity;
            }
            set
            {
                // Only a different reference causes any work. The stock is looked up through the
                // ETF's MdETFSymbol, and a null ETF clears the stock.
                if (eTFSecurity != value)
                {
                    this.Set(() => this.ETFSecurity, ref eTFSecurity, value);
                    if (eTFSecurity == null)
                    {
                        this.Stock = null;
                    }
                    else
                    {
                        this.Stock = DataCoach.Instance.GetStock(value.MdETFSymbol);
                    }
                }
            }
        }
        private EX_ETFSecurity eTFSecurity;

        public override Exchange[] ExChangedArray
        {
            // Only the SH and SZ exchanges are offered. A new array is built on each read.
            get { return new Exchange[] { GALRETRA.UI.Structs.Exchange.SH, GALRETRA.UI.Structs.Exchange.SZ }; }
        }

        /// <summary>
        /// IOPV 参考净值
        /// </summary>
        public double IOPV
        {
            get
            {
                return iopv;
            }
            set
            {
                this.Set(() => this.IOPV, ref iopv, value);
            }
        }
        private double iopv;



        /// <summary>
        /// Written from a thread-pool task in OnDiffStock and read by the CanExecute of
        /// DiffStockCommand.
        /// </summary>
        private bool isQueryPosition = false;  // 是否查询持仓
        /// <summary>
        /// 是否扣除持仓
        /// </summary>
        public bool IsUsedPosition
        {
            get
            {
                return isUsedPosition;
            }
            set
            {
                this.Set(() => this.IsUsedPosition, ref isUsedPosition, value);
            }
        }
        private bool isUsedPosition = false;

        /// <summary>
        /// The AccountID of the last product that was loaded. It starts at 0, so a first product
        /// whose AccountID is 0 counts as unchanged and loads nothing.
        /// </summary>
        private long lastAccountId;

        public ICommand MakeUpCommand { get; private set; }

        public override TRXMarket[] MarketTypeArray
        {
            // Only the SZ_A and SH_A markets are offered.
            get { return new TRXMarket[] { TRXMarket.SZ_A, TRXMarket.SH_A }; }
        }

        /// <summary>
        /// ETF 子类型
        /// </summary>
        public Dictionary<TRXExtraTradingRequestType, string> OptTypes
        {
            get
            {
                return optTypes;
            }
            set
            {
                this.Set(() => this.OptTypes, ref optTypes, value);
            }
        }
        private Dictionary<TRXExtraTradingRequestType, string> optTypes;
        public DispatcherObservableCollection<OrderInfo> OrderSource
        {
            get { return orderSource ?? (orderSource = new DispatcherObservableCollection<OrderInfo>()); }
            set { this.Set(() => this.OrderSource, ref orderSource, value); }
        }
        public ICommand QueryCommand { get; private set; }



        public TRXExtraTradingRequestType SelectedOpt
        {
            get
            {
                return selectedOpt;
            }
            set
            {
                this.Set(() => this.SelectedOpt, ref selectedOpt, value);
            }
        }
        private TRXExtraTradingRequestType selectedOpt;

        /// <summary>
        /// 方向
        /// </summary>
        public TRXSide SelectedSide
        {
            get
            {
                return selectedSide;
            }
            set
            {
                this.Set(() => this.SelectedSide, ref selectedSide, value);
            }
        }
        private TRXSide selectedSide;

        /// <summary>
        /// 选中持仓
        /// </summary>
        public TraSecPosition SelectedTraSecPosition
        {
            get
            {
                return selectedTraSecPosition;
            }
            set
            {
                this.Set(() => this.SelectedTraSecPosition, ref selectedTraSecPosition, value);
            }
        }
        private TraSecPosition selectedTraSecPosition;
        /// <summary>
        /// 方向
        /// </summary>
        public override TRXSide[] SideFilterList
        {
            // Restricts side filtering to creation and redemption.
            get { return new TRXSide[] { TRXSide.Creation, TRXSide.Redemption }; }
        }
        public Dictionary<TRXSide, string> SideTypes
        {
            get
            {
                return sideTypes;
            }
            set
            {
                this.Set(() => this.SideTypes, ref sideTypes, value);
            }
        }
        private Dictionary<TRXSide, string> sideTypes;
        public RelayCommand SyncETFCommand { get; set; }
        public DispatcherObservableCollection<TRXTradeReportExt> TradeSource
        {
            get { return tradeSource ?? (tradeSource = new DispatcherObservableCollection<TRXTradeReportExt>()); }
            set { this.Set(() => this.TradeSource, ref tradeSource, value); }
        }
        private DispatcherObservableCollection<TRXTradeReportExt> tradeSource;
        private DispatcherObservableCollection<OrderInfo> orderSource;

        /// <summary>
        /// Returns false at the first failed check, and shows a toast for it when isShowToast is
        /// set, so the order of the checks decides which message the user sees. Subscriptions are
        /// checked by symbol, product, market and a non-zero amount. ETF orders also need a loaded
        /// ETF with a list dated today.
        /// </summary>
        public override bool CheckOrder(bool isAlgo, bool isShowToast = true)
        {
            if (SelectedOpt == TRXExtraTradingRequestType.OnlineCapitalSubscription)
            {
                if (string.IsNullOrEmpty(this.Symbol))
                {
                    if (isShowToast) Toast.Show("[认购代码]不能为空");
                    return false;
                }
                else if (this.Product == null)
                {
                    if (isShowToast) Toast.Show("[产品名称]不能为空");
                    return false;
                }
                else if (this.Market == null)
                {
                    if (isShowToast) Toast.Show("[市场]不能为空");
                    return false;
                }
                else if (this.EntrustVolume == 0)
                {
                    if (isShowToast) Toast.Show("[金额]不能为0");
                    return false;
                }
            }
            else
            {
                if (ETFInfo == null)
                {
                    if (isShowToast) Toast.Show("[ETF信息]不能为空");
                    return false;
                }
                // A stale list date is only rejected on weekdays. For example, on a Saturday a
                // list dated Friday still passes.
                if (ETFInfo.TradingDay.Date < DateTimeNet.Now.Date)
                {
                    if ((DateTimeNet.Now.DayOfWeek != DayOfWeek.Saturday) && (DateTimeNet.Now.DayOfWeek != DayOfWeek.Sunday))
                    {
                        if (isShowToast) Toast.Show("[ETF信息]ETF清单日期不是当天");
                        return false;
                    }
                }
                // The code check passes when either a selected stock or a typed symbol is present.
                // The zero-volume message below is built from Stock.ShortName and the ETF FundID.
                if (this.Product == null)
                {
                    if (isShowToast) Toast.Show("[产品名称]不能为空");
                    return false;
                }
                else if ((this.Stock == null) && this.Symbol.IsEmpty())
                {
                    if (isShowToast) Toast.Show("[代码]不能为空");
                    return false;
                }
                else if (this.Market == null)
                {
                    if (isShowToast) Toast.Show("[市场]不能为空");
                    return false;
                }
                else if (this.EntrustVolume == 0)
                {
                    if (isShowToast) Toast.Show("名称:[" + this.Stock.ShortName + "],代码:[" + ETFInfo.FundID + "],方向:[" + (this.IsBuy ? "申购" : "赎回") + "], 委托数量:[0],不能下单!"); return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs after CheckOrder, which ensures that Product is set.
        /// </summary>
        public override TRXSingleOrderEx CreateInsertInfo()
        {
            if (SelectedOpt == TRXExtraTradingRequestType.OnlineCapitalSubscription)
            {
                // For a subscription, EntrustVolume travels as Quantity but is shown to the user
                // as an amount. The side is fixed to BUY and the price to 1.
                return new TRXSingleOrderEx
                {
                    TradeUnit = this.Product.Item2.AccountID,
                    Quantity = this.EntrustVolume,
                    Symbol = this.Symbol,
                    Market = Market.GetValueOrDefault(),
                    PriceType = this.PriceType.GetValueOrDefault(),
                    ExtraTradingType = SelectedOpt,
                    Side = TRXSide.BUY,
                    Price = 1
                };
            }
            else
            {
                if (ETFInfo == null)
                {
                    throw new Exception("无ETF基金信息");
                }

                // ETF orders use the fund code FundID, not the selected stock's symbol. The market
                // comes from the stock's Destination, converted through its name to TRXMarket, or
                // from the Market picker when there is no stock.
                return new TRXSingleOrderEx
                {
                    TradeUnit = this.Product.Item2.AccountID,
                    Quantity = this.EntrustVolume,
                    Symbol = ETFInfo.FundID,
                    Market = Stock == null ? Market.GetValueOrDefault() : Stock.Destination.ToString().ToEnum<TRXMarket>().GetValueOrDefault(),
                    PriceType = this.PriceType.GetValueOrDefault(),
                    ExtraTradingType = SelectedOpt,
                    Side = SelectedSide
                };
            }
        }

        /// <summary>
        /// Orders are added from oldest to newest, and each is inserted at the top, so the newest
        /// ends first. An exception is logged and skips the rest of the list.
        /// </summary>
        public void RefreshOrderReportList(List<OrderInfo> obj)
        {
            if (obj == null || obj.Count == 0)
            {
                return;
            }
            try
            {
                obj.OrderBy(x => x.TRXOrderReport.OrderTime).ToList().ForEach(x =>
                {
                    this.AddOrderReport(x);
                });
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// The order is sent only after validation and a Yes in the confirmation box. The tab
        /// resets to 0 whenever validation passes, including after a No.
        /// </summary>
        protected override void DoOrder()
        {
            if (this.CheckOrder(false))
            {
                var needOrder = false;
                if (SelectedOpt == TRXExtraTradingRequestType.OnlineCapitalSubscription)
                {
                    // Subscriptions confirm a code and an amount, while ETF orders confirm the
                    // fund code, falling back to the stock symbol, and a quantity.
                    needOrder = MessageBoxEx.Show(string.Format("是否确认下单?\r\n代码[{0}], 委托金额[{1:N0}]", this.Symbol, this.EntrustVolume), MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                }
                else
                {
                    needOrder = MessageBoxEx.Show(string.Format("是否确认下单?\r\n代码[{0}], 委托数量[{1:N0}]", ETFInfo != null ? ETFInfo.FundID : Stock.Symbol, this.EntrustVolume), MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                }
                if (needOrder)
                {
                    var info = this.CreateInsertInfo();
                    if (info != null)
                    {
                        GALRETRA.UI.Net.HttpChannel.NormalOrders(info);
                        // After sending, the ETF, stock and symbol are cleared so that the same
                        // order is not sent again by accident.
                        this.ETFSecurity = null;
                        this.Stock = null;
                        this.Symbol = string.Empty;
                    }
                }
                SelectedTabIndex = 0;
            }
        }

        /// <summary>
        /// A change of side changes whether the constituent rows are treated as selling, so the
        /// quantities are recomputed.
        /// </summary>
        protected override void OnIsBuyChanged()
        {
            OnEntrustVolumeChanged();
        }
        protected override void OnIsSellChanged()
        {
            OnEntrustVolumeChanged();
        }

        protected override void OnProductChanged()
        {
            try
            {
                // Reloading happens only when the account actually changes. Picking the same
                // account again keeps the existing lists.
                if (Product == null || Product.Item2.AccountID == lastAccountId)
                {
                    return;
                }
                lastAccountId = Product.Item2.AccountID;
                this.OnStockChanged();
                // The dictionaries are cleared before the reload, or TryAdd would treat the
                // reloaded orders as duplicates and skip them. Orders load synchronously and
                // create their trade buckets first. The trade reload then runs in a background
                // task and finds those buckets. tradeCache is not cleared here.
                this.orderInfoDict.Clear();
                this.OrderSource.Clear();
                this.TradeSource.Clear();
                this.tradeDict.Clear();
                this.RefreshOrderReportList(DataCoach.Instance.GetDataList<OrderInfo>());
                this.RefreshTradeReportList(DataCoach.Instance.GetDataList<TRXTradeReportList>());
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }
        /// <summary>
        /// Resets every value derived from the stock first, so a null stock leaves an empty table
        /// with the market picker enabled.
        /// </summary>
        protected override void OnStockChanged()
        {
            try
            {
                IsEnableMarket = true;
                this.ConstituentSource = null;
                traSecCache.Clear();
                EntrustVolume = 0;
                this.ETFInfo = null;
                this.IOPV = 0;
                if (this.Stock == null)
                {
                    return;
                }

                // The market is taken from the stock and the picker is locked, so the order goes
                // to the stock's own market.
                this.Market = Stock.Destination.GetValueOrDefault();
                IsEnableMarket = false;
                this.ETFInfo = this.GetETFSecurity();

                if (this.ETFInfo == null)
                {
                    return;
                }
                // When the cached ETF has no legs, a query for it is sent instead of building the
                // table. OnETFSecurity rebuilds the table once an EX_ETFSecurity with the same
                // MdETFSymbol arrives.
                if ((ETFInfo.Legs == null) || (ETFInfo.Legs.Count == 0))
                {
                    GALRETRA.UI.Net.HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryETF, new DateTime(1970, 1, 1), ETFInfo.Symbol, ETFInfo.Destination, true);
                }
                else
                {
                    OnETFChanged();
                }
            }
            catch (Exception ex)
            {

                AppLog.ShellLogger.Error(() => "UcETFOrderViewModel  " + ex.Message);
            }


        }

        protected override void OnTRXOrderReport(OrderInfo obj, DataOp? dataOp = null)
        {
            if (obj == null)
            {
                return;
            }
            // The add runs on the thread pool. AddOrderReport serializes it with its own lock, and
            // the list insert is sent to the UI thread.
            Task.Run(() =>
            {
                try
                {
                    this.AddOrderReport(obj);
                }
                catch (Exception ex)
                {
                    AppLog.TradeLogger.Error(ex.Message);
                }
            });
        }
        protected override void OnTRXOrderReportList(List<OrderInfo> obj)
        {

        }
        /// <summary>
        /// Runs on the caller's thread, and AddTradeReport blocks on the UI dispatcher when it
        /// inserts a row.
        /// </summary>
        protected override void OnTRXTradeReport(TRXTradeReport report, DataOp? dataOp)
        {
            if (report == null)
            {
                return;
            }
            try
            {
                this.AddTradeReport(report);
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex.Message);
            }
        }
        protected override void OnTRXTradeReportList(List<TRXTradeReportList> obj)
        {

        }

        /// <summary>
        /// The lock makes the account filter, the dedupe and the bucket creation happen as one step
        /// for each order.
        /// </summary>
        private void AddOrderReport(OrderInfo orderInfo)
        {
            lock (this.orderInfoDict)
            {
                if (this.Product == null || orderInfo.TRXOrderReport.TradeUnit != this.Product.Item2.AccountID)
                {
                    return;
                }
                // Only creation and redemption orders and online subscriptions are kept. Every
                // other order for the account is ignored.
                if (orderInfo.TRXOrderReport.Side == TRXSide.Creation || orderInfo.TRXOrderReport.Side == TRXSide.Redemption || orderInfo.TRXOrderReport.ExtraTradingType == TRXExtraTradingRequestType.OnlineCapitalSubscription)
                {
                    // OrderID is the dedupe key. A second report with the same ID leaves the first
                    // OrderInfo in the list.
                    if (this.orderInfoDict.TryAdd(orderInfo.OrderID, orderInfo))
                    {
                        DispatcherHelper.ASyncUI(() =>
                        {
                            this.OrderSource.Insert(0, orderInfo);
                        });
                        // An empty trade bucket is created for each kept order. Trades are
                        // attached only to orders that have such a bucket.
                        this.tradeDict.TryAdd(orderInfo.OrderID, new ConcurrentDictionary<string, TRXTradeReport>());
                    }
                }

            }
        }
        /// <summary>
        /// Trades for other accounts are dropped. A trade whose order bucket exists is added once
        /// per TradeID. Any other trade is parked for the retry timer.
        /// </summary>
        private void AddTradeReport(TRXTradeReport report)
        {
            if (report == null || this.Product == null)
            {
                return;
            }
            if (report.TradeUnit != this.Product.Item2.AccountID)
            {
                return;
            }
            var reportExt = this.GetTRXTradeReportExt(report);
            if (this.tradeDict.Keys.Any(x => x == report.OrderID))
            {
                if (!this.tradeDict[report.OrderID].Keys.Contains(report.TradeID))
                {

                    if (this.tradeDict[report.OrderID].TryAdd(report.TradeID, report))
                    {
                        // Invoke is synchronous, so trades fed in time order, as
                        // RefreshTradeReportList does, keep that order with the newest at the top.
                        DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
                        {
                            this.TradeSource.Insert(0, reportExt);
                        }));
                    }
                }
            }
            else
            {
                // Parked by TradeID, so a repeated push of the same trade does not duplicate it.
                // Setting Interval re-arms the one-shot timer.
                tradeCache.TryAdd(report.TradeID, reportExt);
                tradeTimer.Interval = 200;
            }
        }

        private readonly object locker = new object();
        /// <summary>
        /// Written under a lock on itself in AddOrderReport, and cleared on account change.
        /// </summary>
        private readonly ConcurrentDictionary<long, OrderInfo> orderInfoDict = new ConcurrentDictionary<long, OrderInfo>();  // 委托列表
        private readonly object retryLocker = new object();
        /// <summary>
        /// Filled by AddTradeReport and drained by RetryTRXTradeReport once the trade's order
        /// report is found.
        /// </summary>
        private readonly ConcurrentDictionary<string, TRXTradeReportExt> tradeCache = new ConcurrentDictionary<string, TRXTradeReportExt>();  // 查询预先放进来的成交
        /// <summary>
        /// Outer key is the OrderID of a kept order. Inner key is TradeID, which keeps one entry
        /// for each trade.
        /// </summary>
        private readonly ConcurrentDictionary<long, ConcurrentDictionary<string, TRXTradeReport>> tradeDict = new ConcurrentDictionary<long, ConcurrentDictionary<string, TRXTradeReport>>();  // 成交列表
        private readonly System.Timers.Timer tradeTimer = new System.Timers.Timer { AutoReset = false, Interval = 200 };
        /// <summary>
        /// Constituent rows keyed by symbol plus destination. Rebuilt by OnETFChanged, cleared by
        /// OnStockChanged and read by the push handlers.
        /// </summary>
        private readonly ConcurrentDictionary<string, TraSecConstituent> traSecCache = new ConcurrentDictionary<string, TraSecConstituent>();

        /// <summary>
        /// The filter is matched, upper-cased, against the ETF symbol or the stock's pinyin.
        /// Results are sorted by where the filter occurs in the symbol. An empty filter gives index
        /// 0 for every ETF, so the order falls back to the symbol. A pinyin-only match gives -1 and
        /// sorts first. Pages start at 0: pageNum 2 with pageSize 20 skips 40 results.
        /// </summary>
        private IList DoETFCallBack(string filter, int pageNum, int pageSize)
        {
            filter = filter.ToUpper();
            return DataCoach.Instance.GetData<EX_ETFSecurity>().Where(i =>
            (filter.IsEmpty() || i.MdETFSymbol.ToUpper().Contains(filter) || i.Stock?.PinYin.ToUpper().Contains(filter) == true))
            .OrderBy(i => i.MdETFSymbol.ToUpper().IndexOf(filter)).ThenBy(i => i.MdETFSymbol)
            .Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// Reached only through SyncETFCommand, whose CanExecute ensures that ETFInfo is set.
        /// </summary>
        private void DoSyncETFCommand()
        {
            GALRETRA.UI.Net.HttpChannel.QuerySingleSecuritiesInfo(TRXQuerySecuritiesType.QueryETF, new DateTime(1970, 1, 1), ETFInfo.Symbol, ETFInfo.Destination);
            Toast.Show("[同步ETF],已提交");
        }

        /// <summary>
        /// 根据证券
        /// </summary>
        /// <returns></returns>
        private EX_ETFSecurity GetETFSecurity()
        {
            var infoList = DataCoach.Instance.GetDataList<EX_ETFSecurity>();
            if (infoList == null || infoList.Count == 0 || Stock == null)
            {
                return null;
            }
            // Matches the ETF's MdETFSymbol against the stock's MdSymbol and takes the first hit.
            return infoList.FirstOrDefault(x => x.MdETFSymbol == Stock.MdSymbol);
        }

        private TRXTradeReportExt GetTRXTradeReportExt(TRXTradeReport tRXTradeReport)
        {
            return new TRXTradeReportExt { Content = tRXTradeReport };
        }
        /// <summary>
        /// Only records for the account of the selected fund are used. The update runs on the
        /// thread pool.
        /// </summary>
        private void OnCreationTradeRecord(ETFCreationTradeRecord obj, DataOp? arg2)
        {
            if (this.SelectedTraSecFund?.TRXBalance.TradeUnit != obj.Account)
            {
                return;
            }
            Task.Run(() =>
            {
                try
                {
                    // The key must be built the same way as the traSecCache keys from
                    // OnETFChanged, so ExDestination goes through Utils.Convert first. A record
                    // for a symbol with no row is ignored.
                    if (traSecCache.TryGetValue(obj.Symbol + com.galretra.api.impl.Utils.Convert(obj.ExDestination).ToString(), out var value))
                    {
                        value.SetCreationTradeRecord(obj);
                    }
                }
                catch (Exception ex)
                {

                    AppLog.ShellLogger.Error(() => "UcETFOrderViewModel  " + ex.Message);
                }
            });
        }

        /// <summary>
        /// Asks for the account's positions and ETF creation records. The flag stays set until the
        /// one-second pause ends, or until a failure, so at most one query runs at a time.
        /// </summary>
        private void OnDiffStock(object o)
        {
            Task.Run(() =>
            {
                try
                {
                    if (Product != null)
                    {
                        isQueryPosition = true;
                        GALRETRA.UI.Net.HttpChannel.QueryPosition(Product.Item2.AccountID, null);
                        GALRETRA.UI.Net.HttpChannel.QueryETFCreationRecord(Product.Item2.AccountID, null);
                        Thread.Sleep(1000);
                    }

                }
                catch (Exception ex)
                {

                    AppLog.ShellLogger.Error(() => "QueryETFCreationRecordQueryPosition  " + ex.Message);
                }
                finally
                {
                    isQueryPosition = false;
                }
            });
        }
        /// <summary>
        /// 成分数量 = 委托数量 / 最小申赎单位 * 成分股数量
        /// </summary>
        private void OnEntrustVolumeChanged()
        {
            // Quantities are only recomputed for a buy. With IsSell set, the rows are only marked
            // as selling and keep their last quantities.
            if (Stock == null || ETFInfo == null || ConstituentSource == null || ETFInfo.LotSize == 0)
            {
                return;
            }
            foreach (var constituent in traSecCache.Values.ToList())
            {
                constituent.IsSell = this.IsSell;
            }
            if (IsSell)
            {
                return;
            }
            if (ETFInfo.LotSize == 0)
            {
                return;
            }
            // Integer division drops partial units. With LotSize 1,000,000 and EntrustVolume
            // 2,500,000, cVolume is 2, so a leg of 300 shares gets an ExecutionQTY of 600.
            var cVolume = EntrustVolume / ETFInfo.LotSize;
            var etfLegs = ETFInfo.Legs;
            if (etfLegs == null)
            {
                return;
            }
            foreach (var leg in etfLegs)
            {
                if (traSecCache.TryGetValue(leg.Symbol + leg.Destination.ToString(), out var constituent))
                {
                    constituent.ExecutionQTY = cVolume * leg.Quantity;
                }
            }
        }

        /// <summary>
        /// Builds the constituent rows from the ETF legs, then sets the volume to one unit and asks
        /// for positions. The ETF's volume step becomes its LotSize, and its fund name becomes the
        /// stock's short name.
        /// </summary>
        private void OnETFChanged()
        {
            try
            {
                VolumeStepSize = ETFInfo.LotSize;
                ETFInfo.FundName = Stock.ShortName;
                var etfLegs = ETFInfo.Legs;
                if (etfLegs != null)
                {
                    // Positions are narrowed to the selected fund's account and to symbols and
                    // markets found among the legs.
                    var positionList = DataCoach.Instance.GetDataList<TRXPosition>().Where(i => i.TradeUnit == this.SelectedTraSecFund.TRXBalance.TradeUnit && etfLegs.Any(x => x.Symbol == i.Symbol && x.Destination == i.Market)).ToList();
                    traSecCache.Clear();
                    foreach (var etfLeg in etfLegs)
                    {
                        // A leg whose stock is unknown gets no row, so it is left out of the table
                        // and of any make-up basket.
                        var stock = DataCoach.Instance.GetStock(etfLeg.MdSymbol);
                        if (stock == null)
                        {
                            continue;
                        }

                        // Null when the account holds none of that leg, and SetPosition then
                        // receives null.
                        var tempPosition = positionList.FirstOrDefault(x => x.Symbol == etfLeg.Symbol && x.Market == etfLeg.Destination);
                        var trasec = new TraSecConstituent(etfLeg, stock, this.etfInfo)
                        {
                            PremiumRatio = etfLeg.PremiumRatio,

                        };
                        // SZ_A and BJ_A legs use the Shenzhen substitute that matches the current
                        // side. Every other market uses the single Shanghai value.
                        if (stock.Destination == TRXMarket.SZ_A || stock.Destination == TRXMarket.BJ_A)
                        {
                            if (this.IsBuy)
                            {
                                trasec.ReplaceAmount = etfLeg.SzCreationCashSubstitute;
                            }
                            else
                            {
                                trasec.ReplaceAmount = etfLeg.SzRedemptionCashSubstitute;//	深市赎回替代金额
                            }
                        }
                        else
                        {
                            trasec.ReplaceAmount = etfLeg.ShCashSubstitute;
                        }

                        trasec.SetPosition(tempPosition);

                        // The key is symbol plus destination. The lookups in
                        // OnEntrustVolumeChanged, OnConstituentPosition and OnCreationTradeRecord build
                        // the same key, so all four must stay in the same form. A second leg with
                        // the same key is ignored by TryAdd.
                        traSecCache.TryAdd(trasec.Stock.Symbol + trasec.Stock.Destination.ToString(), trasec);
                    }
                    // The table is published sorted by symbol, as a new collection built from the
                    // cache.
                    this.ConstituentSource = new DispatcherObservableCollection<TraSecConstituent>(traSecCache.Values.OrderBy(x => x.Stock.Symbol).ToList());

                }
                // One unit makes cVolume 1, so each row's ExecutionQTY starts equal to its leg
                // quantity.
                EntrustVolume = ETFInfo.LotSize;
                SelectedTabIndex = 2;

                if (this.DiffStockCommand != null)
                {
                    // Runs the position and creation-record query for the new rows.
                    this.DiffStockCommand.Execute(null);
                }
            }
            catch (Exception ex)
            {

                AppLog.ShellLogger.Error(() => "UcETFOrderViewModel  " + ex.Message);
            }
        }

        private void OnETFSecurity(EX_ETFSecurity arg1, DataOp? arg2)
        {
            // Only a push for the ETF now shown replaces ETFInfo, which may show the stale-date
            // toast. The table is then rebuilt on the UI thread.
            if (ETFInfo?.MdETFSymbol == arg1.MdETFSymbol)
            {
                ETFInfo = arg1;
                DispatcherHelper.ASyncUI(OnETFChanged);
            }
        }

        /// <summary>
        /// Builds a buy basket of the constituent quantities still needed and opens basket trading
        /// with it. The basket name is the stock's short name plus a yyMMddHHmmss timestamp.
        /// </summary>
        private void OnMakeUp(object o)
        {
            if (Stock == null)
            {
                Toast.Show("请选择[代码]");
                return;
            }
            SendBasket info = new SendBasket
            {
                BasketName = string.Format("{0}[补{1:yyMMddHHmmss}]", Stock.ShortName, DateTime.Now),
                Product = Product,
                TraSecFund = SelectedTraSecFund,
                BasketTemplateType = BasketTemplateType.Count
            };
            foreach (var constituent in ConstituentSource)
            {
                if (constituent.ExecutionQTY != 0)
                {
                    // With positions deducted, only a positive shortfall is bought, and it is
                    // rounded up to whole hundreds. ExecutionQTY 1,250 less LastestQty 300 gives
                    // 950, which becomes 1,050 and then 1,000. A shortfall of 900 stays 900.
                    if (this.IsUsedPosition)
                    {
                        long lastestQty = 0;
                        long expQty = constituent.LastestQty.GetValueOrDefault();
                        if (constituent.ExecutionQTY > expQty)
                        {
                            lastestQty = constituent.ExecutionQTY - expQty;
                            if (lastestQty % 100 > 0)
                            {
                                lastestQty += 100;
                            }
                            lastestQty = (lastestQty / 100) * 100;
                            info.SendBasketItems.Add(new SendBasketItem(constituent.Stock.Symbol, constituent.Stock.Destination.GetValueOrDefault(), lastestQty, TRXSide.BUY));
                        }
                    }
                    else
                    {
                        // Without deduction, the full ExecutionQTY is sent as it is, with no
                        // rounding.
                        info.SendBasketItems.Add(new SendBasketItem(constituent.Stock.Symbol, constituent.Stock.Destination.GetValueOrDefault(), constituent.ExecutionQTY, TRXSide.BUY));
                    }
                }
            }
            if (info.SendBasketItems.IsEmpty())
            {
                Toast.Show("无需要补足的证券");
                return;
            }
            // The basket is published from the menu callback, after the basket trade view has been
            // set as the content.
            MenuManager.Instance.SetContent(MenuItemType.BasketTrade, () =>
            {
                GALRETRA.UI.Utility.MessageHub.PubAppMsg(info);
            }, true);
        }
        private void OnConstituentPosition(TRXPosition obj, DataOp? dataOp)
        {
            // Pushes for other accounts, or arriving before any rows exist, are skipped without
            // starting a task.
            if (this.SelectedTraSecFund?.TRXBalance.TradeUnit != obj.TradeUnit || traSecCache.IsEmpty)
            {
                return;
            }
            Task.Run(() =>
            {
                try
                {
                    // Serializes position updates from concurrent pushes. The key must match the
                    // traSecCache key form.
                    lock (locker)
                    {
                        if (traSecCache.TryGetValue(obj.Symbol + obj.Market.ToString(), out var value))
                        {
                            value.SetPosition(obj);
                        }
                    }
                }
                catch (Exception ex)
                {

                    AppLog.ShellLogger.Error(() => "UcETFOrderViewModel  " + ex.Message);
                }
            });
        }
        /// <summary>
        /// Flattens the trades of every list, drops null entries and adds them from oldest to
        /// newest on a background task. Each is inserted at the top, so the newest ends first.
        /// </summary>
        private void RefreshTradeReportList(List<TRXTradeReportList> obj)
        {
            if (obj == null || obj.Count == 0)
            {
                return;
            }
            Task.Run(() =>
            {
                try
                {
                    var list = new List<TRXTradeReport>();
                    obj.ForEach(x =>
                    {
                        list.AddRange(x.Trades.Where(i => i != null));
                    });
                    list = list.OrderBy(x => x.TradeTime).ToList();
                    list.ForEach(x => AddTradeReport(x));
                }
                catch (Exception ex)
                {
                    AppLog.TradeLogger.Error(ex.Message);
                }
            });
        }
        /// <summary>
        /// Runs on the timer thread under retryLocker, so retries never overlap. A cached trade is
        /// resolved once its order report is known.
        /// </summary>
        private void RetryTRXTradeReport()
        {
            List<TRXTradeReportExt> addList;
            lock (this.retryLocker)
            {
                addList = new List<TRXTradeReportExt>();
                var removes = new List<string>();
                foreach (var item in this.tradeCache.Values.ToList())
                {
                    var order = DataCoach.Instance.GetOrderReport(item.Content.OrderID);
                    if (order != null)
                    {
                        // The trade is filed under the order report's ParentOrderID, not its own
                        // OrderID. A TradeID already in that bucket is skipped.
                        if (this.tradeDict.Keys.Contains(order.ParentOrderID) && this.tradeDict[order.ParentOrderID].TryAdd(item.Content.TradeID, item.Content))
                        {
                            addList.Add(item);
                        }
                        // Removed as soon as the order report is found, even when no bucket exists
                        // for its parent. Trades whose order is still unknown stay cached.
                        removes.Add(item.Content.TradeID);
                    }
                }
                if (addList.Count > 0)
                {
                    // Sorted oldest first, so inserting each at the top leaves the newest first.
                    addList = addList.OrderBy(x => x.Content.TradeTime).ToList();
                    DispatcherHelper.ASyncUI(() =>
                    {
                        foreach (var item in addList)
                        {
                            this.TradeSource.Insert(0, item);
                        }
                    });

                }
                foreach (var item in removes)
                {
                    this.tradeCache.TryRemove(item, out _);
                }
                // As long as trades remain cached, the one-shot timer is re-armed for another 200
                // ms.
                if (tradeCache.Count > 0)
                {
                    tradeTimer.Interval = 200;
                }
            }
        }
    }
}
