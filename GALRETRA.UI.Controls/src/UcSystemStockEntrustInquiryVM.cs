/*
 * Queries orders for one day, keeps the request ID that HttpChannel returns and accepts only
 * TRXOrderReportList batches carrying that ID. Matching batches go into Coach, and their orders
 * whose Symbol contains Filter are added to ItemsSource. The last batch sorts the list by
 * OrderTime, newest first, and releases the loading view. The account list starts with a hidden
 * "全部" entry, which is also the default selection.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UcSystemStockEntrustInquiryVM : BaseSysQueryViewModel<OrderReport>
    {
        /// <summary>
        /// Holds the ID from the latest QueryHistoryOrders call; batches carrying any other ID are
        /// ignored.
        /// </summary>
        private long requestID;

        public UcSystemStockEntrustInquiryVM()
        {
            //订单详情动态
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXOrderReportList>((a1, a2) =>
            {
                OnTRXOrderReportList(a1);
            }, true);
        }

        public override string ExportName => "委托";

        public override object KeySelector(OrderReport arg) => arg.TRXOrderReport.TradeUnit;

        /// <summary>账户变更事件</summary>
        /// <param name="obj"></param>
        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            var customerID = obj.Where(i =>
            ((SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID)).ToList();

            //插入一个全部
            customerID.Insert(0, new CsrAccount { AccountName = "全部" });

            // The entry at index 0, which is the placeholder, is Collapsed; every real account
            // stays Visible.
            CsrAccountList = customerID.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, customerID.IndexOf(i) == 0 ? Visibility.Collapsed : Visibility.Visible));

            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<OrderReport>();
            var accountID = SelectedCsrAccount?.Key?.AccountID ?? 0;
            // The search counts as started only when the returned ID is positive, and that ID is
            // stored for matching incoming batches.
            return (requestID = HttpChannel.QueryHistoryOrders(accountID, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0)) > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (TRXOrderReportList item in Coach.Cast<TRXOrderReportList>())
            {
                OnTRXOrderReportList(item, true);
            }
        }

        private void OnTRXOrderReportList(TRXOrderReportList obj, bool isRefrush = false)
        {
            // Coach is cleared on each search, so replayed batches always carry the current ID and
            // pass this check.
            if (obj.RequestID == requestID)
            {
                if (!isRefrush) Coach.Add(obj);
                if (obj.Orders != null)
                {
                    // Symbol is matched against Filter case-sensitively; an empty Filter keeps
                    // every order.
                    ItemsSource.AddRange(obj.Orders.Where(i => i.Symbol.Contains(Filter)).Select(i => new OrderReport { TRXOrderReport = i }));
                }
                if (obj.IsLast == true)
                {
                    // Sorting into a new list both orders the rows newest first and raises change
                    // notification.
                    ItemsSource = ItemsSource.OrderByDescending(i => i.TRXOrderReport.OrderTime).ToList();
                    LoadingView.Release(nameof(SearchCommand));
                }
            }
        }
    }
}
