/*
 * Builds the list of credit cash repayment reports for one day. A search clears the cached pages,
 * sends an HTTP query and keeps its request ID. Pages arriving through the DataCoach subscription
 * are handled only when their RequestID matches that ID. Matching pages are cached in Coach,
 * filtered by contract ID and appended to ItemsSource. When the last page arrives, the list is
 * sorted by newest order time and the search loading indicator is released.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UcSystemCashRepayVM : BaseSysQueryViewModel<CreditCashRepayReport>
    {
        /// <summary>
        /// Only pages carrying this ID are used, so replies to an earlier search are ignored once a
        /// new one starts.
        /// </summary>
        long requestID;

        public UcSystemCashRepayVM()
        {
            DataCoach.Instance.SubSingleEvent<TRXCreditCashRepayReportList>((r, writeType) =>
            {
                OnTRXCreditCashRepayReportList(r);
            }, true);
        }

        public override string ExportName
        {
            get { return "还款"; }
        }
        public override object KeySelector(CreditCashRepayReport tRXCreditCashRepayReport)
        {
            return tRXCreditCashRepayReport.TRXCreditCashRepayReport.ContractID;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // The first filter limits margin accounts to the selected customer; the second keeps
            // margin accounts only. With customer 7 selected, customer 9's margin account is
            // dropped. With no customer (ID 0), every margin account stays.
            CsrAccount[] cs = obj
                .Where(i => 
                {
                    if (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) != 0)
                    {
                        return SelectedCustomer?.CustomerID == i?.CustomerID;
                    }
                    return true;
                    })
                .Where(i => i.AccountType == AccountType.Margin).ToArray();

            CsrAccountList = cs.ToList().ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            // On an empty list this yields a pair with a null Key, so the search then sends
            // account ID 0.
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            // Emptying the cache and the list first keeps rows from the previous search out of the
            // new results.
            Coach.Clear();
            ItemsSource = new List<CreditCashRepayReport>();
            // The same date is passed as start and end, so one day is queried; a missing account
            // or customer is sent as 0.
            requestID =HttpChannel.QueryHistoryCreditCashRepay(SelectedCsrAccount?.Key?.AccountID ?? 0,
                SelectedDate.Date, SelectedDate.Date,
                SelectedCustomer?.CustomerID ?? 0);
            return requestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();

            // The cached pages are replayed with isRefrush set so they are not added to Coach a
            // second time.
            foreach (TRXCreditCashRepayReportList tRXCreditCashRepayReport in Coach.Cast<TRXCreditCashRepayReportList>())
            {
                OnTRXCreditCashRepayReportList(tRXCreditCashRepayReport, true);
            }
        }

        private void OnTRXCreditCashRepayReportList(TRXCreditCashRepayReportList obj, bool isRefrush = false)
        {
            if (obj.RequestID == requestID)
            {
                 
                if(!isRefrush)
                    Coach.Add(obj);
                if (obj.Reports != null)
                {
                    ItemsSource.AddRange(obj.Reports.Where(i => i.ContractID.Contains(Filter)).Select(i => new CreditCashRepayReport { TRXCreditCashRepayReport = i }));
                }
                if (obj.IsLast)
                {
                    // Sorting waits for the last page, so earlier pages show in arrival order
                    // until then.
                    this.ItemsSource = this.ItemsSource.OrderByDescending(i => i.TRXCreditCashRepayReport.OrderTime).ToList();
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
}
