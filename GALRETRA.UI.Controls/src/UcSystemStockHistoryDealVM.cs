/*
 * Loads trade reports for one chosen day, filters them by symbol and builds a summary per day. A
 * search sends a history trade query and keeps the returned request ID. Pages delivered through
 * the constructor's subscription are used only when their ID matches, so pages from an earlier
 * search are dropped. Matching pages are cached in Coach and their filtered rows appended. On the
 * last page the list is sorted newest trade first and summarised, and the loading view is
 * released. A filter change rebuilds the list and summary from the cached pages.
 */
namespace GALRETRA.UI.Controls {
    using com.galretra.api;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    class UcSystemStockHistoryDealVM : BaseSysQueryViewModel<TradeReport> {
        /// <summary>
        /// ID returned by the latest query, compared against the ID on each incoming page.
        /// </summary>
        private long requestID;
        private List<TradeReport> summaryPageModel;

        public UcSystemStockHistoryDealVM() {
            DataCoach.Instance.SubSingleEvent<TRXTradeReportList>(
                (a1, a2) => OnTRXTradeReportList(a1),
                true);
        }

        public override string ExportName => "成交";

        public List<TradeReport> SummaryPageModel {
            get => summaryPageModel;
            set {
                Set(() => SummaryPageModel, ref summaryPageModel, value);
            }
        }

        public override object KeySelector(TradeReport arg) {
            return arg.TRXTradeReport.TradeUnit;
        }

        public override void OnCsrAccount(List<CsrAccount> obj) {
            // With no customer selected (ID 0) every account is kept; otherwise only that
            // customer's accounts are kept.
            var accounts = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            // Puts a placeholder named 全部 first; it is given Collapsed visibility below and
            // becomes the default selection.
            accounts.Insert(0, new CsrAccount() {
                AccountName = "全部",
            });
            CsrAccountList = accounts.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, accounts.IndexOf(i) == 0 ? Visibility.Collapsed : Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand() {
            Coach.Clear();
            ItemsSource = new List<TradeReport>();
            // Returns true only when the query yields a positive request ID.
            return (requestID = HttpChannel.QueryHistoryTrade(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0)) > 0;
        }
        protected override void FilterChange(string filter) {
            ItemsSource.Clear();
            foreach (var item in Coach.Cast<TRXTradeReportList>()) {
                OnTRXTradeReportList(item, true);
            }
        }

        private void OnTRXTradeReportList(TRXTradeReportList obj, bool isRefrush = false) {
            if (obj.RequestID == requestID) {
                if (!isRefrush) {
                    Coach.Add(obj);
                }
                if (obj.Trades != null) {
                    ItemsSource.AddRange(obj.Trades.Where(i => i.Symbol.Contains(Filter)).Select(i => new TradeReport() { TRXTradeReport = i, }));
                }
                if (obj.IsLast) {
                    ItemsSource = ItemsSource.OrderByDescending(i => i.TRXTradeReport.TradeTime).ToList();
                    Summary();
                    LoadingView.Release("SearchCommand");
                }
            }
        }

        /// <summary>
        /// Groups rows by trade unit, trade date, product, stock, product name, symbol, market and
        /// side, and sums the quantities and amounts in each group. Both price fields are
        /// quantity-weighted means: trades of 100 at 10 and 300 at 12 give (1000 + 3600) / 400 =
        /// 11.5. TradeTime becomes the group's date at midnight.
        /// </summary>
        private void Summary() {
            SummaryPageModel =
                ItemsSource.GroupBy(i => new {
                    i.TRXTradeReport.TradeUnit,
                    i.TRXTradeReport.TradeTime.Date,
                    i.Product,
                    Stock = i.Stock,
                    i.ProductName,
                    i.TRXTradeReport.Symbol,
                    i.TRXTradeReport.Market,
                    i.TRXTradeReport.Side,
                }).Select(i => new TradeReport() {
                    TRXTradeReport = new TRXTradeReport() {
                        AvgPrice = i.Sum(j => j.TRXTradeReport.TradePrice * j.TRXTradeReport.TradeQuantity) / i.Sum(j => j.TRXTradeReport.TradeQuantity),
                        CumQty = i.Sum(j => j.TRXTradeReport.CumQty),
                        LeavesQty = i.Sum(j => j.TRXTradeReport.LeavesQty),
                        Market = i.Key.Market,
                        Side = i.Key.Side,
                        Symbol = i.Key.Symbol,
                        TotalTradingAmount = i.Sum(j => j.TRXTradeReport.TotalTradingAmount),
                        TradeAmount = i.Sum(j => j.TRXTradeReport.TradeAmount),
                        TradePrice = i.Sum(j => j.TRXTradeReport.TradePrice * j.TRXTradeReport.TradeQuantity) / i.Sum(j => j.TRXTradeReport.TradeQuantity),
                        TradeQuantity = i.Sum(j => j.TRXTradeReport.TradeQuantity),
                        TradeTime = i.Key.Date,
                        TradeUnit = i.Key.TradeUnit,
                    }
                }).ToList();
        }
    }
}
