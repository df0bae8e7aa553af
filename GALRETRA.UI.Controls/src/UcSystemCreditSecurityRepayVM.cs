/*
 * Loads credit security repayment reports for one chosen day into a list filtered by symbol. A
 * search empties the page cache and the list, then sends a history query, and result pages arrive
 * through the subscription made in the constructor. Each page is cached in Coach, and its rows
 * whose symbol contains the filter are appended. The last page sorts the list newest order first
 * and releases the search's loading view. A filter change replays the cached pages rather than
 * querying again.
 */
namespace GALRETRA.UI.Controls {
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Framework.DataStructs;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    public class UcSystemCreditSecurityRepayVM : BaseSysQueryViewModel<CreditSecurityRepayReport> {
        public UcSystemCreditSecurityRepayVM() {
            DataCoach.Instance.SubSingleEvent<TRXCreditSecurityRepayReportList>(
                (a1, a2) => OnTRXCreditSecurityRepayReportList(a1),
                true);
        }

        public override string ExportName => "还券";

        public override object KeySelector(CreditSecurityRepayReport tRXCreditCashRepayReport) {
            return tRXCreditCashRepayReport.TRXCreditSecurityRepayReport.ContractID;
        }

        protected override bool DoSearchCommand() {
            Coach.Clear();
            ItemsSource = new List<CreditSecurityRepayReport>();
            return HttpChannel.QueryHistoryCreditSecurityRepay(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        public override void OnCsrAccount(List<CsrAccount> obj) {
            // Together the two filters keep only margin accounts, and only the selected customer's
            // when one is set; with no customer (ID 0) every margin account stays. An empty result
            // leaves no account key, so a search then sends account ID 0.
            var accounts = obj.Where(i => (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            accounts = accounts.Where(i => i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = accounts.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override void FilterChange(string filter) {
            ItemsSource.Clear();
            foreach (var item in Coach.Cast<TRXCreditSecurityRepayReportList>()) {
                // Passing true stops a replayed page from being cached a second time.
                OnTRXCreditSecurityRepayReportList(item, true);
            }
        }

        private void OnTRXCreditSecurityRepayReportList(TRXCreditSecurityRepayReportList obj, bool isRefrush = false) {
            if (!isRefrush) {
                Coach.Add(obj);
            }
            if (obj.Reports != null) {
                ItemsSource.AddRange(obj.Reports.Where(i => i.Symbol.Contains(Filter)).Select(i => new CreditSecurityRepayReport() { TRXCreditSecurityRepayReport = i, }));
            }
            if (obj.IsLast) {
                ItemsSource = ItemsSource.OrderByDescending(i => i.TRXCreditSecurityRepayReport.OrderTime).ToList();
                LoadingView.Release("SearchCommand");
            }
        }
    }
}
