/*
 * Shows futures fills grouped into summary rows. The view creates its view model only outside the
 * designer. The view model keeps the latest OrderInfo for each OrderID in orderInfos, kept current
 * through a DataCoach subscription. It groups TRXTradeReport fills into FutureTradeSummarizeItem
 * rows keyed by trade unit, hedge flag, symbol, market, side and open/close. Orders must be loaded
 * before fills, because Add drops any fill whose order is not cached. Live fills are processed on
 * thread-pool tasks, and new rows reach ItemsSource through the UI dispatcher. Each row stores its
 * fills and recomputes totals and average price.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// FutureTradeSummarizeView.xaml 的交互逻辑
    /// </summary>
    public partial class FutureTradeSummarizeView : UserControl
    {
        public FutureTradeSummarizeView()
        {
            InitializeComponent();
            // In design mode no view model is created, so the designer never calls DataCoach.
            if (System.DesignerHelper.IsInDesignModeStatic)
                return;
            this.DataContext = new FutureTradeSummarizeViewModel();
        }
    }

    public class FutureTradeSummarizeViewModel : BaseViewModel
    {
        /// <summary>
        /// dicts maps each group key to its row; orderInfos holds the latest OrderInfo for each
        /// OrderID.
        /// </summary>
        ConcurrentDictionary<string, FutureTradeSummarizeItem> dicts = new ConcurrentDictionary<string, FutureTradeSummarizeItem>();
        ConcurrentDictionary<long, OrderInfo> orderInfos = new ConcurrentDictionary<long, OrderInfo>();
        public FutureTradeSummarizeViewModel()
        {
            this.RefreshCommand = new DelegateCommand<object>(OnRefresh);

            // Orders are subscribed and loaded before trade reports because Add looks up each
            // fill's order and discards fills whose order is not in orderInfos yet.
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnOrderInfoChanged);
            SetOrderInfos();
            DataCoach.Instance.SubSingleEvent<TRXTradeReport>(OnTRXTradeReportChanged);
            SetTRXTradeReport();
        }

        /// <summary>
        /// 设置交易信息
        /// </summary>
        private void SetOrderInfos()
        {
            var list = DataCoach.Instance.GetData<OrderInfo>();
            
            foreach (OrderInfo item in list)
            {
                SetOrderInfo(item);
            }
        }
        /// <summary>
        /// 设置交易信息
        /// </summary>
        private void SetOrderInfo(OrderInfo item)
        {
            // Insert or replace: a later OrderInfo for the same OrderID overwrites the earlier
            // one.
            if (orderInfos.ContainsKey(item.OrderID))
                orderInfos[item.OrderID] = item;
            else
                orderInfos.TryAdd(item.OrderID, item);
        }

        private void OnOrderInfoChanged(OrderInfo info, DataOp? arg2)
        {
            SetOrderInfo(info);
        }

        private void SetTRXTradeReport()
        {
            // Both collections are cleared together. If dicts kept old keys, Add would update rows
            // that are no longer in ItemsSource, and those fills would never be shown.
            ItemsSource.Clear();
            dicts.Clear();
            // Each TRXTradeReportList carries a Trades collection; every fill in every list goes
            // through Add.
            var list = GALRETRA.UI.Framework.DataCoach.Instance.GetDataList<com.galretra.api.TRXTradeReportList>();

            foreach (var itemlist in list)
            {
                foreach (var item in itemlist.Trades)
                    Add(item);
            }
        }

        private void OnTRXTradeReportChanged(TRXTradeReport info, DataOp? arg2)
        {
            // Each live report is handled on a thread-pool task. That is why Add locks and
            // marshals the row insertion to the UI thread.
            Task.Run(() => { Add(info); });
        }

        private void Add(TRXTradeReport info)
        {
            FutureTradeSummarizeItem item;
            try
            {
                // The order is: fills with zero CumQty are skipped; then fills whose order is
                // unknown or has no TRXOrderReport; then speculation orders with no Future. Other
                // hedge flags are kept even without a Future.
                if (info == null || info.CumQty==0) return;
                if (!orderInfos.ContainsKey(info.OrderID)) return;
                var oi = orderInfos[info.OrderID];
                if (oi == null || oi.TRXOrderReport==null) return;
                if (oi.Future == null && oi.TRXOrderReport.HedgeFlag == TRXHedgeFlag.Speculation) return;
                // The lock makes the check-then-add on dicts and the item's Update one step across
                // concurrent tasks, so a group never gets two rows.
                lock (this)
                {
                    // The trade unit and hedge flag are turned into text separately, so each pair
                    // of values gives its own key prefix.
                    var key = info.TradeUnit.ToString() + "_" + oi.TRXOrderReport.HedgeFlag.ToString() + "_" + info.Symbol + info.Market.ToString() + info.Side.ToString() + info.OpenClose.ToString();
                    // Grouping ignores price and OrderID, so all fills that share these six values
                    // feed a single row.
                    item = null;
                    if (dicts.ContainsKey(key))
                    {
                        item = dicts[key];
                    }
                    else
                    {
                        item = new FutureTradeSummarizeItem(info, oi);
                        // Only the task that actually inserted the key queues the UI add.
                        // BeginInvoke runs later, so the row may appear after Update has already
                        // filled it.
                        if (dicts.TryAdd(key, item))
                            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                            {
                                this.ItemsSource.Add(item);
                            }));
                    }
                    // Runs for both new and existing rows, so the first fill of a group is counted
                    // too.
                    item.Update(info);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the fill is lost for this pass; a refresh rebuilds
                // from DataCoach.
                AppLog.ShellLogger.Error(ex);
            }
        }
        /// <summary>
        /// 刷新事件响应
        /// </summary>
        /// <param name="o"></param>
        private void OnRefresh(object o)
        {
            // Refresh reloads orders first, then rebuilds every row from the stored trade lists.
            SetOrderInfos();
            SetTRXTradeReport();
        }

        /// <summary>
        /// 汇总信息
        /// </summary>
        private ObservableCollection<FutureTradeSummarizeItem> itemsSource;

        public ObservableCollection<FutureTradeSummarizeItem> ItemsSource
        {
            get
            {
                // Created lazily, so the constructor's Clear in SetTRXTradeReport works before
                // anything is assigned.
                if (itemsSource == null)
                    itemsSource = new ObservableCollection<FutureTradeSummarizeItem>();
                return itemsSource;
            }
            set { Set(() => ItemsSource, ref itemsSource, value); }
        }

        /// <summary>
        /// 刷新事件
        /// </summary>
        public ICommand RefreshCommand { get; private set; }



    }


    /// <summary>
    /// One summary row: it holds the grouping values plus the fills that belong to it, and derives
    /// quantity, amount and average price from those fills.
    /// </summary>
    public class FutureTradeSummarizeItem : BaseViewModel
    {
        private string symbol;

        public string Symbol
        {
            get { return symbol; }
            set { Set(() => Symbol, ref symbol, value); }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { Set(() => Name, ref name, value); }
        }

        private TRXMarket market;

        public TRXMarket Market
        {
            get { return market; }
            set { Set(() => Market, ref market, value); }
        }

        private TRXSide side;

        public TRXSide Side
        {
            get { return side; }
            set { Set(() => Side, ref side, value); }
        }
        private TRXOpenClose openClose;

        public TRXOpenClose OpenClose
        {
            get { return openClose; }
            set { Set(() => OpenClose, ref openClose, value); }
        }

        private TRXHedgeFlag hedgeFlag;

        public TRXHedgeFlag HedgeFlag
        {
            get { return hedgeFlag; }
            set { Set(() => HedgeFlag, ref hedgeFlag, value); }
        }


        private double tradePrice;

        public double TradePrice
        {
            get { return tradePrice; }
            set { Set(() => TradePrice, ref tradePrice, value); }
        }

        private long tradeQuantity;

        public long TradeQuantity
        {
            get { return tradeQuantity; }
            set { Set(() => TradeQuantity, ref tradeQuantity, value); }
        }

        private double tradeAmount;

        public double TradeAmount
        {
            get { return tradeAmount; }
            set { Set(() => TradeAmount, ref tradeAmount, value); }
        }

        private int tradeUnit;

        public int TradeUnit
        {
            get { return tradeUnit; }
            set { Set(() => TradeUnit, ref tradeUnit, value); }
        }

        private EX_Future future;

        public EX_Future Future
        {
            get { return future; }
            set { Set(() => Future, ref future, value); }
        }

        /// <summary>
        /// Fills keyed by OrderID followed by TradeID. A fill reported again replaces its earlier
        /// copy instead of being counted twice.
        /// </summary>
        ConcurrentDictionary<string, TRXTradeReport> TRXTradeReportDicts = new ConcurrentDictionary<string, TRXTradeReport>();

        public FutureTradeSummarizeItem(TRXTradeReport TRXTradeReport, OrderInfo orderInfo)
        {
            TradeUnit = TRXTradeReport.TradeUnit;
            Symbol = TRXTradeReport.Symbol;
            OpenClose = TRXTradeReport.OpenClose;
            Side = TRXTradeReport.Side;
            Market = TRXTradeReport.Market;
            // The hedge flag comes from the order report, because the fill is not used for it.
            HedgeFlag = orderInfo.TRXOrderReport.HedgeFlag;
            // Name is set here only when the order already has a Future; otherwise Calculate tries
            // to look one up.
            if (orderInfo.Future != null)
                Name = orderInfo.Future.FullName;
        }

        internal void Update(TRXTradeReport info)
        {
            if (info == null) return;
            var key = info.OrderID.ToString() + info.TradeID;
            if (!TRXTradeReportDicts.ContainsKey(key))
                TRXTradeReportDicts.TryAdd(key, info);
            else
                TRXTradeReportDicts[key] = info;
            Calculate();
        }

        private void Calculate()
        {
            // The Future lookup is retried on every Calculate until one is found; a found Future
            // also supplies Name and the contract multiplier.
            if (Future == null)
            {
                Future = GALRETRA.UI.Framework.DataCoach.Instance.GetFuture(Symbol, Market);
                if (Future != null)
                    Name = Future.FullName;
            }
            var TRXTradeReportList = TRXTradeReportDicts.Values.ToList();
            if (GALRETRA.UI.Utility.LinqExtend.IsNullOrEmpty(TRXTradeReportList)) return;
            // Totals are recomputed from scratch over all stored fills, so a replaced fill changes
            // the sums instead of adding to them.
            this.TradeQuantity = TRXTradeReportList.Sum(x => x.TradeQuantity);
            this.TradeAmount = TRXTradeReportList.Sum(x => x.TradeAmount);
            if (TradeQuantity > 0)
            {
                if (Future != null && Future.ContactMultiplier > 0)
                    this.TradePrice = Math.Round(TradeAmount / TradeQuantity / Future.ContactMultiplier, 2);
            }
        }


    }
}
