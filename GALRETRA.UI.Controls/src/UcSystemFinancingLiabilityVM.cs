/*
 * Queries financing liabilities by margin account, customer and date range, and receives the
 * results in batches through a DataCoach single event. Each batch is stored in Coach, and its rows
 * matching the text filter are appended to ItemsSource. The batch marked IsLast publishes the
 * list, computes the summary rows and releases the loading view. A search empties Coach and
 * ItemsSource before sending. A filter change rebuilds ItemsSource from Coach without a new query.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// View model for the system-wide financing liability query; like UcFinancingLiabilityViewModel,
    /// batches are kept raw in Coach so the text filter can be reapplied without a new query.
    /// </summary>
    public class UcSystemFinancingLiabilityVM : BaseSysQueryViewModel<FinancingLiability>
    {
        private List<FinancingLiability> summaryPageModel;
        /// <summary>
        /// Defaults to today, and only its Date part is sent with the query.
        /// </summary>
        private DateTime endDate = DateTime.Now.Date;


        public UcSystemFinancingLiabilityVM()
        {
            DataCoach.Instance.SubSingleEvent<TRXUIFinancingLiabilityList>((triggerMessage, dataOp) =>
            {
                // Only the message is used. The data operation argument is ignored.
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
            // With no customer selected, or a CustomerID of 0, accounts of all customers pass.
            // Only margin accounts are then kept, and the first one is selected.
            var l = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();//按客户过滤
            l = l.Where(i => i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = l.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            SelectedCsrAccount = CsrAccountList?.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<FinancingLiability>();

            // Sends 0 when no account or customer is chosen. SelectedDate is the start and EndDate
            // the end of the range, both as dates only.
            return HttpChannel.QueryFinancingLiability(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, EndDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            // Clears in place and replays each stored batch with isRefrush set, so no batch is
            // stored twice. The last stored batch republishes the list and the summary.
            ItemsSource.Clear();
            foreach (TRXUIFinancingLiabilityList i in Coach.Cast<TRXUIFinancingLiabilityList>())
            {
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
                // Keeps rows whose symbol contains the filter text. For example, the filter "60"
                // keeps 600000 and drops 000001, and an empty filter keeps every row.
                ItemsSource.AddRange(obj.FinancingLiabilities.Where(i => i.Symbol.Contains(Filter)).Select(i => new FinancingLiability { TRXUIFinancingLiability = i }));
            }
            if (obj.IsLast)
            {
                // A new list raises the change notification so the grid refreshes after all
                // appended rows are in.
                ItemsSource = ItemsSource.ToList();
                // The summary is built once per query, from the whole filtered list, after the
                // last batch is in.
                SummaryPageModel = UcFinancingLiabilityViewModel.Summary(ItemsSource);
                // Uses the same key the search command uses for the loading view.
                LoadingView.Release("SearchCommand");
            }
        }

    }
}
