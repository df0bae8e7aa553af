/*
 * Queries new-stock match numbers for one day, one account and one customer, turns the paged
 * replies into grid rows, and rebuilds the rows from cached pages when the filter changes. The
 * constructor subscribes the reply handler. DoSearchCommand clears the cache and rows and stores
 * the single RequestID. The handler handles only pages with that id, caching them unless it is
 * replaying, and the last page releases the loading view.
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
    /// UcIPOMatchViewModel
    /// </summary>
    public class UcIPOMatchViewModel: BaseHistoryViewModel<NewStockMatchNOModel>
    {
        public UcIPOMatchViewModel(System.Windows.Controls.DataGrid dataGrid) :
            base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<HistoryNewStockMatchNOList>((a1, a2) =>
            {
                OnHistoryNewStockMatchNO(a1);
            }, false);
        }

        public override string ExportName => "新股配号";

        public long RequestID { get; private set; }

        public override object KeySelector(NewStockMatchNOModel arg)
        {
            // Rows are grouped by the account of each match record.
            return arg.NewStockMatchNO.Account;
        }

		public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // When no customer is selected (id 0), every account is kept; otherwise only that
            // customer's accounts are kept.
            var mobj = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            mobj.Insert(0, new CsrAccount() { AccountName = "全部" });
            // The leading "全部" entry is collapsed and the real accounts are visible; the selection
            // then defaults to it.
            this.CsrAccountList = mobj.ConvertAll(i=> new KeyValuePair<CsrAccount, Visibility>(i, 
                mobj.IndexOf(i)==0? Visibility.Collapsed: Visibility.Visible));
            this.SelectedCsrAccount = this.CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<NewStockMatchNOModel>();
            // Start and end are both SelectedDate, so a single day is queried.
            RequestID = HttpChannel.QueryHistoryNewStockMatchNORequest(SelectedDate.Date, SelectedDate.Date, SelectedCsrAccount?.Key?.AccountID??0, SelectedCustomer?.CustomerID ?? 0);
            return RequestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            // The stored RequestID still matches the cached pages, so replaying them passes the
            // handler's id check.
            foreach (HistoryNewStockMatchNOList obj in Coach)
            {
                OnHistoryNewStockMatchNO(obj, true);
            }
        }

        private void OnHistoryNewStockMatchNO(HistoryNewStockMatchNOList obj,bool isRefrush=false)
        {
            if (obj.RequestId == RequestID)
            {
                if (!isRefrush) Coach.Add(obj);
                if (obj.Messages != null)
                {
                    // Rows whose symbol contains the current filter text are kept.
                    ItemsSource.AddRange(obj.Messages.Where(i => i.Symbol.Contains(Filter)).Select(i =>
                    {
                        return new NewStockMatchNOModel() { NewStockMatchNO = i };
                    }));
                }
                if (obj.IsLast)
                {
                    // A new list, so the change is raised to the grid after the final page.
                    ItemsSource = ItemsSource.ToList();
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
}
