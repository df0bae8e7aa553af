/*
 * Loads one day's credit security-repay reports into a grid, newest order first. A search clears
 * the Coach cache and the rows, then sends the HTTP query. Report batches then come through the
 * DataCoach subscription made in the constructor. Each batch the handler receives is cached, and
 * its reports whose Symbol contains the filter are appended. The IsLast batch sorts by OrderTime
 * and releases the loading view, and a filter change replays the cached batches with isRefrush set
 * so they are not cached twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public class UcHistoryCreditSecurityRepayViewModel : BaseHistoryViewModel<CreditSecurityRepayReport>
    {
        public UcHistoryCreditSecurityRepayViewModel(DataGrid dataGrid)
            : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXCreditSecurityRepayReportList>((a1, a2) =>
            {
                OnTRXCreditSecurityRepayReportList(a1);
            }, true);
        }

        public override string ExportName { get { return "还券"; } }

        public override object KeySelector(CreditSecurityRepayReport tRXCreditCashRepayReport)
        {
            return tRXCreditCashRepayReport.TRXCreditSecurityRepayReport.ContractID;
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<CreditSecurityRepayReport>();
            // Returns the query's success flag. Account and customer default to 0, and the range
            // starts and ends on the selected day.
            return HttpChannel.QueryHistoryCreditSecurityRepay(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // Keeps margin accounts, limited to the selected customer's when one with a nonzero ID
            // is chosen, and then selects the first of them.
            var tmp = obj.Where(i => (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            tmp = tmp.Where(i => i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = tmp.ConvertAll(i => new KeyValuePair<CsrAccount, System.Windows.Visibility>(i, System.Windows.Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (com.galretra.api.TRXCreditSecurityRepayReportList kv in Coach)
                OnTRXCreditSecurityRepayReportList(kv, true);
        }

        private void OnTRXCreditSecurityRepayReportList(com.galretra.api.TRXCreditSecurityRepayReportList obj, bool isRefrush = false)
        {
            if (!isRefrush)
                Coach.Add(obj);
            if (obj.Reports != null)
            {
                ItemsSource.AddRange(obj.Reports.Where(i => i.Symbol.Contains(Filter)).Select(i=>new CreditSecurityRepayReport(){TRXCreditSecurityRepayReport=i}));
            }
            if (obj.IsLast)
            {
                // Sorting builds a new list, newest OrderTime first, which replaces the rows built
                // up while the batches arrived.
                ItemsSource = ItemsSource.OrderByDescending(i => i.TRXCreditSecurityRepayReport.OrderTime).ToList();
                LoadingView.Release("SearchCommand");
            }
        }
    }

}
