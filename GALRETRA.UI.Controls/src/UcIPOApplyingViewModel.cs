/*
 * Queries new-stock IPO applying results for one day, one account and one customer, turns the
 * paged replies into grid rows, and rebuilds the rows from cached pages when the filter changes.
 * The constructor subscribes the reply handler. DoSearchCommand clears the cache and rows and
 * stores the single RequestID. The handler handles only pages with that id, caching them unless it
 * is replaying, and the last page releases the loading view.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcIPOApplyingViewModel
    /// </summary>
    public class UcIPOApplyingViewModel : BaseHistoryViewModel<ApplyingNewStockIPOResultModel>
    {
        public UcIPOApplyingViewModel(System.Windows.Controls.DataGrid dataGrid) :
            base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<ApplyingNewStockIPOResultList>((a1, a2) =>
            {
                OnApplyingNewStockIPOResult(a1);
            },false);
        }

        public override string ExportName => "新股中签";

        public long RequestID { get; private set; }

        public override object KeySelector(ApplyingNewStockIPOResultModel arg)
        {
            // Rows are grouped by the account of each result.
            return arg.ApplyingNewStockIPOResult.Account;
        }

		public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // When no customer is selected (id 0), every account is kept; otherwise only that
            // customer's accounts are kept.
            var mobj = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            mobj.Insert(0, new CsrAccount() { AccountName = "全部" });
            // The leading "全部" entry is collapsed and every real account is visible; the selection
            // then defaults to that entry.
            this.CsrAccountList = mobj.ConvertAll(i=> new KeyValuePair<CsrAccount, Visibility>(i, 
                mobj.IndexOf(i)==0? Visibility.Collapsed: Visibility.Visible));
            this.SelectedCsrAccount = this.CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<ApplyingNewStockIPOResultModel>();
            // The same date is passed as start and end, so only one day is queried.
            RequestID = HttpChannel.QueryApplyingNewIPOResultRequest(SelectedDate.Date, SelectedDate.Date, SelectedCsrAccount?.Key?.AccountID??0, SelectedCustomer?.CustomerID ?? 0);
            return RequestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            // RequestID is unchanged since the search, so each cached page passes the handler's id
            // check during a replay.
            foreach (ApplyingNewStockIPOResultList obj in Coach)
            {
                OnApplyingNewStockIPOResult(obj, true);
            }
        }

        private void OnApplyingNewStockIPOResult(ApplyingNewStockIPOResultList obj,bool isRefrush=false)
        {
            if (obj.RequestId == RequestID)
            {
                if (!isRefrush) Coach.Add(obj);
                if (obj.Messages != null)
                {
                    // Rows whose symbol contains the current filter text are kept.
                    ItemsSource.AddRange(obj.Messages.Where(i => i.Symbol.Contains(Filter)).Select(i =>
                    {
                        return new ApplyingNewStockIPOResultModel(i);
                    }));
                }
                if (obj.IsLast)
                {
                    // A new list, so the change is raised to the grid once the last page is in.
                    ItemsSource = ItemsSource.ToList();
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
}
