/*
 * Lists historical collateral transfer orders for one margin account and one date. A search clears
 * the Coach cache and the grid and sends an HTTP query. Replies arrive as
 * TRXCollateralOrderReportList batches, which are cached and appended; the batch flagged IsLast
 * sorts the rows newest first and ends the loading state. Changing the filter replays the cached
 * batches instead of querying again.
 */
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
using System.Windows.Controls;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    public partial class UcHistoryCollateralOrder : UserControl
    {
        public UcHistoryCollateralOrder()
        {
            InitializeComponent();
            DataContext = new UcHistoryCollateralOrderVM(datagrid);
        }
    }

    public class UcHistoryCollateralOrderVM : BaseHistoryViewModel<CollateralOrderReport>
    {
        public UcHistoryCollateralOrderVM(DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<TRXCollateralOrderReportList>((a1, a2) => { OnTRXCollateralOrderReportList(a1); }, true);  
        }

        public override string ExportName
        {
            get
            {
                return "担保品划转";
            }
        }

        public override object KeySelector(CollateralOrderReport arg)
        {
            return arg.TRXCollateralOrderReport.Symbol;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // With no customer selected (null or ID 0), every Margin account is kept; with
            // customer 5 selected, only Margin accounts whose CustomerID is 5 remain. This filter
            // also admits the customer's non-Margin accounts, which the next line drops.
            var cashaccountList = obj.Where(i => (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            cashaccountList = cashaccountList.Where(i => i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = cashaccountList.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            // Picks the first account. When none match, this gives a default pair with a null Key,
            // which DoSearchCommand turns into account ID 0.
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            // Cache and grid are emptied before the query so the arriving batches build the result
            // from nothing.
            ItemsSource = new List<CollateralOrderReport>(); 
            // The selected date is sent as both start and end, so only that day is queried. The
            // rows themselves arrive through the subscription.
            return HttpChannel.QueryHistoryCollateralOrderReport(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            // Only ItemsSource is cleared. Coach keeps the batches so they can be replayed with
            // isRefrush true without being cached twice.
            ItemsSource.Clear();
            foreach (var item in Coach.Cast<TRXCollateralOrderReportList>())
            {
                OnTRXCollateralOrderReportList(item, true);
            }

        }

        private void OnTRXCollateralOrderReportList(TRXCollateralOrderReportList obj, bool isRefrush = false)
        {
            if (isRefrush == false)
            {
                Coach.Add(obj);
            }
            if (obj.Orders != null)
            {
                // Rows are only appended here and are sorted once the IsLast batch arrives.
                // Example: symbol 600000 with filter "600" is kept.
                ItemsSource.AddRange(obj.Orders.Where(i => i.Symbol.ToString().Contains(Filter)).Select(i => new CollateralOrderReport()
                {
                    TRXCollateralOrderReport = i
                }));
            }
            if (obj.IsLast == true)
            {
                // Sorting once at the end orders rows across all batches, not just within each
                // one.
                this.ItemsSource = ItemsSource.OrderByDescending(i => i.TRXCollateralOrderReport.OrderTime).ToList();
                LoadingView.Release(nameof(SearchCommand));
            }
        }
    }
}
