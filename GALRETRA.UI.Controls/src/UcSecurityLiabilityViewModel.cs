/*
 * Loads security liability rows for a customer's margin account over a date range, filters them by
 * symbol and builds a per-position summary list. A search clears the cached batches and the grid
 * source, then sends the query; result batches come back through the event subscribed in the
 * constructor. Each batch is cached in Coach and its matching rows are appended to ItemsSource.
 * When the batch flagged IsLast arrives, the rows are sorted, summarised and the loading view is
 * released. A filter change replays the cached batches without caching them again, so Coach and
 * ItemsSource must stay in step.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class UcSecurityLiabilityViewModel : BaseHistoryViewModel<GALRETRA.UI.Framework.DataStructs.SecurityLiability>
    {
        /// <summary>
        /// Defaults to today with the time stripped; it is the end of the query range that starts
        /// at SelectedDate.
        /// </summary>
        DateTime endDate = DateTime.Now.Date;
        public UcSecurityLiabilityViewModel(System.Windows.Controls.DataGrid dataGrid) : base(dataGrid)
        {
            // Every pushed batch goes through the same handler as a live arrival, so it is added
            // to Coach.
            DataCoach.Instance.SubSingleEvent<com.galretra.api.impl.TRXUISecurityLiabilityList>((obj, type) =>
            {
                OnTRXUISecurityLiability(obj);
            }, true);
        }

        public DateTime EndDate
        {
            get => endDate; set => Set(() => EndDate, ref endDate, value);
        }

        public override string ExportName => "融券负债";

        private List<GALRETRA.UI.Framework.DataStructs.SecurityLiability> summaryPageModel;
        public List<GALRETRA.UI.Framework.DataStructs.SecurityLiability> SummaryPageModel { get=> summaryPageModel; set => Set(()=> SummaryPageModel, ref summaryPageModel, value); }

        public override object KeySelector(GALRETRA.UI.Framework.DataStructs.SecurityLiability arg)
        {
            // Rows are keyed by trade unit for the base class.
            return arg.TRXUISecurityLiability.TradeUnit;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // With the next line, the net result is margin accounts only: all of them when no
            // customer is selected or its ID is 0, otherwise just that customer's.
            var list = obj.Where(i => (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            list = list.Where(i=> i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = list.ConvertAll(i => new KeyValuePair<CsrAccount, System.Windows.Visibility>(i, System.Windows.Visibility.Visible));
            // Preselects the first account, or null when the list is empty.
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            // Both are emptied before the query so batches and rows from the previous search do
            // not mix with the new ones.
            Coach.Clear();
            ItemsSource = new List<GALRETRA.UI.Framework.DataStructs.SecurityLiability>();
            // A missing account or customer is sent as 0, and the dates are sent without their
            // time part.
            return HttpChannel.QuerySecurityLiability(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, EndDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            // Replays every cached batch with isRefrush set, so nothing is added to Coach twice;
            // the final cached batch re-sorts and re-summarises.
            ItemsSource.Clear();

            foreach (var item in Coach)
            {
                OnTRXUISecurityLiability((com.galretra.api.impl.TRXUISecurityLiabilityList)item, true);
            }
        }

        void OnTRXUISecurityLiability(TRXUISecurityLiabilityList obj,bool isRefrush = false)
        {
            if (!isRefrush)
            {
                Coach.Add(obj);
            }
            if (obj.SecurityLiabilities != null)
            {
                // Symbol matching is an ordinal, case-sensitive substring test, so the summary
                // reflects only rows that pass the current filter.
                ItemsSource.AddRange(obj.SecurityLiabilities.Where(i => i.Symbol.Contains(this.Filter)).Select(i => new GALRETRA.UI.Framework.DataStructs.SecurityLiability() { TRXUISecurityLiability = i }));
            }

            if (obj.IsLast)
            {
                // Sorting waits for the final batch, newest UpdateTime first, and replaces
                // ItemsSource with a new list.
                ItemsSource = ItemsSource.OrderByDescending(i => i.TRXUISecurityLiability.UpdateTime).ToList();

                Summary();

                // Clears the loading indicator registered under the "SearchCommand" key once all
                // batches are in.
                LoadingView.Release("SearchCommand");
            }
        }

        /// <summary>
        /// One summary row per position key, sorted by symbol. Quantities and amounts are summed;
        /// AnnualRate and MarginRatio are plain means. OrderPrice is weighted by quantity, so 100
        /// at 10 and 300 at 12 give 11. TradePrice is turnover divided by quantity. A group whose
        /// OrderQty or TradeQty sums to zero gets that price as 0.
        /// </summary>
        void Summary()
        {
            // Product and Stock come from the wrapper rather than from the record, so rows that
            // differ only in those fields form separate groups. Every group has at least one row,
            // so the divisions by Count() cannot divide by zero. For example, turnover 2300 over a
            // TradeQty of 200 gives a TradePrice of 11.5.
            SummaryPageModel = ItemsSource.GroupBy(i=>new { i.TRXUISecurityLiability.StockAccount, i.TRXUISecurityLiability.PositionType, i.TRXUISecurityLiability.TradeUnit, i.Product, i.Stock, i.TRXUISecurityLiability.Symbol, i.TRXUISecurityLiability.Market }).Select(i => new GALRETRA.UI.Framework.DataStructs.SecurityLiability()
            {
                TRXUISecurityLiability = new com.galretra.api.TRXUISecurityLiability
                {
                    AnnualRate = i.Sum(j => j.TRXUISecurityLiability.AnnualRate) / i.Count(),
                    BondUsed = i.Sum(j => j.TRXUISecurityLiability.BondUsed),
                    ContractDayCharges = i.Sum(j => j.TRXUISecurityLiability.ContractDayCharges),
                    ContractDayInterest = i.Sum(j => j.TRXUISecurityLiability.ContractDayInterest),
                    ContractDayQty = i.Sum(j => j.TRXUISecurityLiability.ContractDayQty),
                    ContractIncome = i.Sum(j => j.TRXUISecurityLiability.ContractIncome),
                    ContractInitCharges = i.Sum(j => j.TRXUISecurityLiability.ContractInitCharges),
                    ContractInitQty = i.Sum(j => j.TRXUISecurityLiability.ContractInitQty),
                    ContractInterest = i.Sum(j => j.TRXUISecurityLiability.ContractInterest),
                    InterestPaid = i.Sum(j => j.TRXUISecurityLiability.InterestPaid),
                    MarginRatio = i.Sum(j => j.TRXUISecurityLiability.MarginRatio) / i.Count(),
                    Market = i.Key.Market,
                    OrderPrice = i.Sum(j => j.TRXUISecurityLiability.OrderQty) == 0 ? 0 : i.Sum(j => j.TRXUISecurityLiability.OrderPrice * j.TRXUISecurityLiability.OrderQty) / i.Sum(j => j.TRXUISecurityLiability.OrderQty),
                    OrderQty = i.Sum(j => j.TRXUISecurityLiability.OrderQty),
                    PositionType = i.Key.PositionType,
                    QtyPaid = i.Sum(j => j.TRXUISecurityLiability.QtyPaid),
                    StockAccount = i.Key.StockAccount,
                    Symbol = i.Key.Symbol,
                    TotalDebit = i.Sum(j => j.TRXUISecurityLiability.TotalDebit),
                    TradeCharges = i.Sum(j => j.TRXUISecurityLiability.TradeCharges),
                    TradePrice = i.Sum(j => j.TRXUISecurityLiability.TradeQty) == 0 ? 0 : i.Sum(j => j.TRXUISecurityLiability.TradeTurnover) / i.Sum(j => j.TRXUISecurityLiability.TradeQty),
                    TradeQty = i.Sum(j => j.TRXUISecurityLiability.TradeQty),
                    TradeTurnover = i.Sum(j => j.TRXUISecurityLiability.TradeTurnover),
                    TradeUnit = i.Key.TradeUnit
                }
            }).OrderBy(i=>i.TRXUISecurityLiability.Symbol).ToList();
        }
    }
}
