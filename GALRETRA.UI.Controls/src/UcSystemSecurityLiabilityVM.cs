/*
 * A view model that sends a search to HttpChannel.QuerySecurityLiability for an account, a
 * customer and a date range, then collects the TRXUISecurityLiabilityList batches published
 * through DataCoach. Each batch is kept in Coach, and its rows that match the filter are appended
 * to ItemsSource. When the batch flagged IsLast arrives, the rows are sorted by update time,
 * grouped into SummaryPageModel, and the search is released. Changing the filter replays the
 * batches in Coach instead of querying again. Account choices are limited to margin accounts,
 * narrowed to the selected customer when one is set.
 */
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using Prism.Commands;
using System;
using System.Linq;
using System.Collections.Generic;
using static GALRETRA.UI.CSS.LoadingView;
using GALRETRA.UI.Utility;
using System.Windows;
using GALRETRA.UI.Structs;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    public class UcSystemSecurityLiabilityVM : BaseSysQueryViewModel<SecurityLiability>
    {
        /// <summary>
        /// Starts as today's date with the time part stripped; the search also passes only the Date
        /// part.
        /// </summary>
        private DateTime endDate = DateTime.Now.Date;
        public UcSystemSecurityLiabilityVM()
        {
            // Every published batch is routed to OnTRXUISecurityLiability as a new arrival, so it
            // is cached in Coach; the handler's second argument is ignored.
            DataCoach.Instance.SubSingleEvent<TRXUISecurityLiabilityList>((a1, a2) => { OnTRXUISecurityLiability(a1); }, true);
        }

        /// <summary>
        /// 到期日
        /// </summary>
        public DateTime EndDate
        {
            get => endDate;
            set => Set(() => EndDate, ref endDate, value);
        }

        public override string ExportName => "融券负债";

        /// <summary>
        /// The base query model gets the row's trade unit as its key.
        /// </summary>
        public override object KeySelector(SecurityLiability arg)
        {
            return arg.TRXUISecurityLiability.TradeUnit;
        }

        private List<SecurityLiability> summaryPageModel;
        public List<SecurityLiability> SummaryPageModel
        {
            get => summaryPageModel;
            set => Set(() => SummaryPageModel, ref summaryPageModel, value);
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // With no customer selected (null or ID 0), this keeps every margin account; with
            // customer 7 selected, it keeps all of customer 7's accounts, and the next line drops
            // the non-margin ones.
            var query = obj.Where(i=> (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            query = query.Where(i=>i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = query.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            // An empty list yields a default pair whose Key is null, which the search turns into
            // account 0.
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            // Clearing both collections first keeps rows and cached batches from an earlier search
            // out of the new results.
            Coach.Clear();
            ItemsSource = new List<SecurityLiability>();
            // A missing account or customer is sent as 0, and the start and end dates are sent
            // without their time parts.
            return HttpChannel.QuerySecurityLiability(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, EndDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            // Rebuilds the list in place from the cached batches, so new filter text needs no new
            // query.
            ItemsSource.Clear();
            foreach (TRXUISecurityLiabilityList obj in Coach)
            {
                // The refresh flag stops the replayed batches from being added to Coach a second
                // time, where they would be counted twice.
                OnTRXUISecurityLiability(obj, true);
            }
        }

        private void OnTRXUISecurityLiability(TRXUISecurityLiabilityList obj, bool isRefrush = false)
        {
            if (!isRefrush)
                Coach.Add(obj);
            if(obj.SecurityLiabilities != null)
            {
                // Rows are wrapped in SecurityLiability and kept only when their symbol contains
                // the filter; for example, the filter 60 keeps 600000.
                ItemsSource.AddRange(
                    obj.SecurityLiabilities.Where(i => i.Symbol.Contains(Filter)).Select(i => new SecurityLiability() { TRXUISecurityLiability = i })
                );
            }

            // Sorting, summarising and releasing wait for the last batch, so partial results are
            // never summarised; a replay through FilterChange repeats them.
            if (obj.IsLast)
            {
                // Newest update first; this assigns a new list rather than sorting in place.
                ItemsSource = ItemsSource.OrderByDescending(i => i.TRXUISecurityLiability.UpdateTime).ToList();
                Summary();
                Release("SearchCommand");
            }
        }

        /// <summary>
        /// Groups rows by account, position type, trade unit, product, stock, symbol and market.
        /// Quantities and money are summed, while rates are plain means: 2% and 4% give 3%. Prices
        /// are weighted by quantity: 100 at 10 and 300 at 14 give 13. A group whose quantities sum
        /// to zero gets a price of 0.
        /// </summary>
        private void Summary()
        {
            // Each group has at least one row, so the rate means never divide by zero. The trade
            // price is turnover over quantity: 5200 over 400 gives 13. Summary rows are ordered by
            // symbol.
            SummaryPageModel = ItemsSource.GroupBy(i => new
            {
                i.TRXUISecurityLiability.StockAccount,
                i.TRXUISecurityLiability.PositionType,
                i.TRXUISecurityLiability.TradeUnit,
                i.Product,
                i.Stock,
                i.TRXUISecurityLiability.Symbol,
                i.TRXUISecurityLiability.Market,
            }).Select(i => new SecurityLiability()
            {
                TRXUISecurityLiability = new TRXUISecurityLiability()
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
                    TradeUnit = i.Key.TradeUnit,
                }
            }).OrderBy(i => i.TRXUISecurityLiability.Symbol).ToList();
        }
    }
}
