/*
 * Shows one day of prepaid strategy orders. A search clears the cache and list and requests
 * reports for SelectedDate as both start and end. Each report page from the subscription is stored
 * in Coach, wrapped as PrepaidOrderConfirmItem rows and appended, and the last page releases the
 * loading indicator. FilterChange empties the list and replays the cached pages without caching
 * them again. The account list is rebuilt with an all-accounts entry at the top.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHistoryPrepaid.xaml 的交互逻辑
    /// </summary>
    public partial class UcHistoryPrepaid : UserControl
    {
        public UcHistoryPrepaid()
        {
            InitializeComponent();
            this.DataContext = new UcHistoryPrepaidVM(datagrid);
        }
    }

    public class UcHistoryPrepaidVM : BaseHistoryViewModel<PrepaidOrderConfirmItem>
    {
        public UcHistoryPrepaidVM(DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<com.cytatix.jalratra.common.netcomm.proto.ClientStrategyOrderReportList>((a1, a2) =>
            {
                OnTRXBalanceList(a1);
            }, true);
        }
        public override string ExportName {get => "预埋单";}

        public override object KeySelector(PrepaidOrderConfirmItem arg)
        {
            return null;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // With no customer selected, or customer ID 0, every account is kept; otherwise only
            // accounts of that customer.
            List<CsrAccount> accountList = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            // The added entry sets only its name and is the default selection, so a search then
            // sends whatever AccountID it carries.
            accountList.Insert(0, new CsrAccount() { AccountName = "全部" });
            // The entry at index 0 gets Collapsed and every other entry gets Visible.
            CsrAccountList = accountList.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, (accountList.IndexOf(i) == 0 ? Visibility.Collapsed : Visibility.Visible)));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }
        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<PrepaidOrderConfirmItem>();
            // The query's own result becomes the search result.
            return HttpChannel.QueryHistoryStrategyOrderReport(SelectedDate, SelectedDate, SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedCustomer?.CustomerID ?? 0);
        }
        protected override void FilterChange(string filter)
        {
            // The filter text is not used; the list is rebuilt from all cached pages.
            ItemsSource.Clear();
            foreach (var item in Coach.Cast<com.cytatix.jalratra.common.netcomm.proto.ClientStrategyOrderReportList>())
            {
                OnTRXBalanceList(item, true);
            }
        }

        private void OnTRXBalanceList(com.cytatix.jalratra.common.netcomm.proto.ClientStrategyOrderReportList obj, bool isRefrush = false)
        {
            if (obj.Messages != null)
            {
                // Replayed pages are already in Coach, so adding them again would double the rows
                // on the next replay.
                if (isRefrush == false)
                {
                    Coach.Add(obj);
                }
                ItemsSource.AddRange(obj.Messages.Select(i => new PrepaidOrderConfirmItem()
                {
                    StrategyOrderReport = i,
                }));
                // Assigning a new list gives the grid a new reference to show the added rows.
                ItemsSource = ItemsSource.ToList();
            }
            // IsLast is checked even when a page carries no messages, so an empty last page still
            // ends the loading state.
            if (obj.IsLast)
            {
                CSS.LoadingView.Release("SearchCommand");
            }
        }
    }
}
