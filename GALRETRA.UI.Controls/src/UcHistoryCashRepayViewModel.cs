/*
 * Loads one day's credit cash-repay reports into a grid, newest order first. A search clears the
 * Coach cache and the rows, sends the HTTP query and keeps its request ID. Report batches then
 * come through the DataCoach subscription made in the constructor. Each batch for that request is
 * cached and its filtered rows appended, and the IsLast batch sorts the rows and releases the
 * loading view. A filter change replays the cached batches without caching them again.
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
    public class UcHistoryCashRepayViewModel : BaseHistoryViewModel<CreditCashRepayReport>
    {
        /// <summary>
        /// Set by each search. Batches whose RequestID differs are dropped, so replies to an
        /// earlier search never mix into the grid.
        /// </summary>
        long requestID;

        public UcHistoryCashRepayViewModel(DataGrid dataGrid)
            : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXCreditCashRepayReportList>((a1, a2) =>
            {
                OnTRXCreditCashRepayReportList(a1);
            }, true);
        }

        public override string ExportName { get { return "还款"; } }

        public override object KeySelector(CreditCashRepayReport tRXCreditCashRepayReport)
        {
            return tRXCreditCashRepayReport.TRXCreditCashRepayReport.ContractID;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // Together with the next line, this keeps margin accounts only, narrowed to the
            // selected customer's when a customer with a nonzero ID is chosen. For example,
            // customer 5 owning a margin account and a cash account leaves just the margin one.
            var tmp = obj.Where(i => (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            tmp = tmp.Where(i => i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = tmp.ConvertAll(i => new KeyValuePair<CsrAccount, System.Windows.Visibility>(i, System.Windows.Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<CreditCashRepayReport>();
            // Account and customer fall back to 0 when unset, and from and to are both the
            // selected day. The search counts as started only for a positive request ID.
            return (requestID = HttpChannel.QueryHistoryCreditCashRepay(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0)) > 0;
        }


        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (com.galretra.api.TRXCreditCashRepayReportList kv in Coach)
                OnTRXCreditCashRepayReportList(kv, true);
        }

        private void OnTRXCreditCashRepayReportList(com.galretra.api.TRXCreditCashRepayReportList obj, bool isRefrush = false)
        {
            if (obj.RequestID == requestID)
            {
                if (!isRefrush)
                    Coach.Add(obj);
                if (obj.Reports != null)
                {
                    ItemsSource.AddRange(obj.Reports.Where(i => i.ContractID.Contains(Filter)).Select(i=>new CreditCashRepayReport(){TRXCreditCashRepayReport=i}));
                }
                if (obj.IsLast)
                {
                    ItemsSource = ItemsSource.OrderByDescending(i => i.TRXCreditCashRepayReport.OrderTime).ToList();
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
}
