/*
 * Shows trade reports for a date range in a grid, plus a per-day summary. A search clears the
 * cached batches and sends a history-trade query, keeping its request id. Incoming trade-list
 * batches with that id are cached in Coach and appended to ItemsSource, filtered by symbol
 * substring. On the last batch the rows are sorted newest first, Summary rebuilds SummaryPageModel
 * from them, and the loading state keyed by SearchCommand is released. A filter change replays the
 * cached batches, so the summary follows the filtered rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using com.galretra.api;
using GALRETRA.UI.Net;
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcStockHistoryDeal.xaml 的交互逻辑
    /// </summary>
    public partial class UcStockHistoryDeal : UserControl
    {
        public UcStockHistoryDeal()
        {
            InitializeComponent();
            DataContext = new UcStockHistoryDealViewModel(stock_history_deal);
        }
    }

    /// <summary>
    /// UcStockHistoryDealVM
    /// </summary>
    internal class UcStockHistoryDealViewModel : BaseHistoryViewModel<TradeReport>
    {
        public UcStockHistoryDealViewModel(DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<TRXTradeReportList>((a1, a2) =>
            {
                OnTRXTradeReportList(a1);
            }, true);
        }

        private long requestID;

        public override string ExportName => "成交";

        /// <summary>
        /// Aggregated rows built by Summary, replaced whenever a complete result set has arrived or
        /// the filter is replayed.
        /// </summary>
        private List<TradeReport> summaryPageModel;
        public List<TradeReport> SummaryPageModel
        {
            get => summaryPageModel;
            // Assigned through the base Set helper rather than the field, so bindings to
            // SummaryPageModel see the new list.
            set => Set(() => SummaryPageModel, ref summaryPageModel, value);
        }

        public override object KeySelector(TradeReport arg)
        {
            return arg.TRXTradeReport.TradeUnit;
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<TradeReport>();
            requestID = HttpChannel.QueryHistoryTrade(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, EndDate.Date, SelectedCustomer?.CustomerID ?? 0);
            return requestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (TRXTradeReportList item in Coach)
            {
                OnTRXTradeReportList(item, true);
            }
        }

        /// <summary>
        /// isRefrush is true only when FilterChange replays batches already held in Coach.
        /// </summary>
        private void OnTRXTradeReportList(TRXTradeReportList obj, bool isRefrush = false)
        {
            // Batches from a superseded search have a different RequestID and are ignored.
            if (obj.RequestID == requestID)
            {
                if (!isRefrush)
                {
                    Coach.Add(obj);
                }
                if (obj.Trades != null)
                {
                    ItemsSource.AddRange(obj.Trades.Where(i => i.Symbol.Contains(Filter))
                        .Select(i => new TradeReport { TRXTradeReport = i }));
                }
                if (obj.IsLast)
                {
                    ItemsSource = ItemsSource.OrderByDescending(i => i.TRXTradeReport.TradeTime).ToList();
                    this.Summary();
                    LoadingView.Release(nameof(SearchCommand));
                }
            }
        }

        /// <summary>
        /// Groups trades by trade unit, calendar day of TradeTime, product, stock, product name,
        /// symbol, market and side, giving one row per group. Amounts and quantities are summed.
        /// The price is the quantity-weighted average: 100 shares at 10 and 300 at 12 give (1000 +
        /// 3600) / 400 = 11.5. TradeTime is set to the date alone.
        /// </summary>
        private void Summary()
        {
            SummaryPageModel = ItemsSource.GroupBy(i => new { i.TRXTradeReport.TradeUnit, i.TRXTradeReport.TradeTime.Date, i.Product, i.Stock, i.ProductName, i.TRXTradeReport.Symbol, i.TRXTradeReport.Market, i.TRXTradeReport.Side }).Select(i =>
            new TradeReport
            {
                TRXTradeReport = new TRXTradeReport
                {
                    Market = i.Key.Market,
                    Side = i.Key.Side,
                    Symbol = i.Key.Symbol,
                    TradeAmount = i.Sum(j => j.TRXTradeReport.TradeAmount),
                    TradePrice = i.Sum(j => j.TRXTradeReport.TradePrice * j.TRXTradeReport.TradeQuantity) / i.Sum(j => j.TRXTradeReport.TradeQuantity),
                    TradeQuantity = i.Sum(j => j.TRXTradeReport.TradeQuantity),
                    TradeTime = i.Key.Date,
                    TradeUnit = i.Key.TradeUnit
                }
            }).ToList();
        }
    }
}
