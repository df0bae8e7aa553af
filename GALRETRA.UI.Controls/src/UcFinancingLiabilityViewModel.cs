/*
 * Queries financing liabilities for an account, customer and date range, and shows them both as
 * detail rows and as a grouped summary. Replies arrive as list messages through a subscription.
 * Each message is cached in Coach, and its records, filtered by symbol, are appended to
 * ItemsSource. When the last message arrives the list is republished and SummaryPageModel is
 * rebuilt. A new search clears the cache and the rows. A filter change replays the cache without
 * caching it again.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;
using com.galretra.api.impl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public class UcFinancingLiabilityViewModel : BaseHistoryViewModel<FinancingLiability>
    {
        /// <summary>
        /// Grouped rows built from ItemsSource once the last message of a search is in; each
        /// rebuild replaces the whole list.
        /// </summary>
        private List<FinancingLiability> summaryPageModel;
        /// <summary>
        /// Upper bound of the queried range, starting at today's date with no time part;
        /// SelectedDate gives the lower bound.
        /// </summary>
        private DateTime endDate = DateTime.Now.Date;


		public UcFinancingLiabilityViewModel(DataGrid dataGrid) : base(dataGrid)
        {
            // Live messages go to the same handler used for replays, with caching left on.
            DataCoach.Instance.SubSingleEvent<TRXUIFinancingLiabilityList>((triggerMessage, dataOp) =>
            {
                OnTRXUIFinancingLiability(triggerMessage);

            }, true);
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { Set(() => EndDate, ref endDate, value); }
        }
        public override string ExportName { get { return "融资负债"; } }

        public List<FinancingLiability> SummaryPageModel
        {
            get
            {
                return summaryPageModel;
            }

            set
            {
                Set(() => SummaryPageModel, ref summaryPageModel, value);
            }
        }

        public override object KeySelector(FinancingLiability arg)
        {
            return arg.TRXUIFinancingLiability.TradeUnit;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // Keeps accounts of the selected customer, or all accounts when no customer or ID 0 is
            // selected, then only margin accounts; the first one is preselected, or null if none
            // remain.
            var l = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();//按客户过滤
            l = l.Where(i => i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = l.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            SelectedCsrAccount = CsrAccountList?.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            // Old messages and rows are dropped first, so replies to this query do not mix with
            // the previous search.
            Coach.Clear();
            ItemsSource = new List<FinancingLiability>();

            return HttpChannel.QueryFinancingLiability(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, EndDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            // Rows are rebuilt from the cached messages under the new filter, with no new query.
            ItemsSource.Clear();
            foreach (TRXUIFinancingLiabilityList i in Coach.Cast<TRXUIFinancingLiabilityList>())
            {
                // Passing true keeps each replayed message from being added to Coach a second
                // time.
                OnTRXUIFinancingLiability(i, true);
            }

        }

        private void OnTRXUIFinancingLiability(TRXUIFinancingLiabilityList obj, bool isRefrush = false)
        {
            if (!isRefrush)
            {
                Coach.Add(obj);
            }
            if (obj.FinancingLiabilities != null)
            {
                // Only records whose symbol contains the filter text are wrapped and appended.
                ItemsSource.AddRange(obj.FinancingLiabilities.Where(i => i.Symbol.Contains(Filter)).Select(i => new FinancingLiability { TRXUIFinancingLiability = i }));
            }
            if (obj.IsLast)
            {
                // A new list raises the change notification so the grid refreshes after all
                // appended rows are in.
                ItemsSource = ItemsSource.ToList();
                // The summary runs only after the final message, so it covers every page of the
                // reply.
                Summary();
                LoadingView.Release("SearchCommand");
            }
        }

        private void Summary()
        {
            SummaryPageModel = Summary(ItemsSource);
        }

        internal static List<FinancingLiability> Summary(List<FinancingLiability> itemsSource)
        {
            // Rows that share account, position type, trade unit, trading date, product, stock,
            // symbol and market become one row. Amounts and quantities are summed, and AnnualRate
            // and MarginRatio are plain means. OrderPrice is weighted by OrderQty: 10 for 100 and
            // 12 for 300 give 4600/400 = 11.5. TradePrice is TradeTurnover over TradeQty. Either
            // price is 0 when its quantity total is 0. TradingDay, Product and Stock split groups
            // but are not copied onto the summary row.
            return itemsSource.GroupBy(i => new { i.TRXUIFinancingLiability.StockAccount, i.TRXUIFinancingLiability.PositionType, i.TRXUIFinancingLiability.TradeUnit, i.TRXUIFinancingLiability.TradingDay.Date, i.Product, i.Stock, i.TRXUIFinancingLiability.Symbol, i.TRXUIFinancingLiability.Market })
                .Select(i => new FinancingLiability
                {
                    TRXUIFinancingLiability = new TRXUIFinancingLiability
                    {
                        AnnualRate = i.Sum(j => j.TRXUIFinancingLiability.AnnualRate) / i.Count(),
                        BondUsed = i.Sum(j => j.TRXUIFinancingLiability.BondUsed),
                        ContractDayCharges = i.Sum(j => j.TRXUIFinancingLiability.ContractDayCharges),
                        ContractDayFund = i.Sum(j => j.TRXUIFinancingLiability.ContractDayFund),
                        ContractDayInterest = i.Sum(j => j.TRXUIFinancingLiability.ContractDayInterest),
                        ContractIncome = i.Sum(j => j.TRXUIFinancingLiability.ContractIncome),
                        ContractInitCharges = i.Sum(j => j.TRXUIFinancingLiability.ContractInitCharges),
                        ContractInitFund = i.Sum(j => j.TRXUIFinancingLiability.ContractInitFund),
                        ContractInterest = i.Sum(j => j.TRXUIFinancingLiability.ContractInterest),
                        FundPaid = i.Sum(j => j.TRXUIFinancingLiability.FundPaid),
                        InterestPaid = i.Sum(j => j.TRXUIFinancingLiability.InterestPaid),
                        MarginRatio = i.Sum(j => j.TRXUIFinancingLiability.MarginRatio) / i.Count(),
                        Market = i.Key.Market,
                        OrderPrice = i.Sum(j => j.TRXUIFinancingLiability.OrderQty) == 0 ? 0 : i.Sum(j => j.TRXUIFinancingLiability.OrderPrice* j.TRXUIFinancingLiability.OrderQty) / i.Sum(j=>j.TRXUIFinancingLiability.OrderQty),
                        OrderQty = i.Sum(j => j.TRXUIFinancingLiability.OrderQty),
                        PositionType = i.Key.PositionType,
                        StockAccount = i.Key.StockAccount,
                        Symbol = i.Key.Symbol,
                        TotalDebit = i.Sum(j => j.TRXUIFinancingLiability.TotalDebit),
                        TradeCharges = i.Sum(j => j.TRXUIFinancingLiability.TradeCharges),
                        TradePrice = i.Sum(j => j.TRXUIFinancingLiability.TradeQty) == 0 ? 0 : i.Sum(j => j.TRXUIFinancingLiability.TradeTurnover) / i.Sum(j => j.TRXUIFinancingLiability.TradeQty),
                        TradeQty = i.Sum(j => j.TRXUIFinancingLiability.TradeQty),
                        TradeUnit = i.Key.TradeUnit,
                        TradeTurnover = i.Sum(j => j.TRXUIFinancingLiability.TradeTurnover),
                    }
                }).ToList();


        }



    }
}
