/*
 * Shows order reports for a date range in a grid. A search clears the cached batches and sends a
 * history-order query, keeping the returned request id. Order-list batches arrive through the
 * subscription made in the constructor. Only batches whose RequestID matches the latest search are
 * cached in Coach and appended to ItemsSource, filtered by symbol substring. When the last batch
 * arrives, the rows are sorted newest first and the loading state keyed by SearchCommand is
 * released. Changing the filter rebuilds the rows from the cached batches without sending a new
 * query.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcStockEntrustInquiry.xaml 的交互逻辑
    /// </summary>
    public partial class UcStockEntrustInquiry : UserControl
    {
        public UcStockEntrustInquiry()
        {
            InitializeComponent();
            DataContext = new UcStockEntrustInquiryViewModel(stock_entrust_inquiry);
        }
    }

    /// <summary>
    /// UcStockEntrustInquiryVM
    /// </summary>
    public class UcStockEntrustInquiryViewModel : BaseHistoryViewModel<OrderReport>
    {
        public UcStockEntrustInquiryViewModel(DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<TRXOrderReportList>((a1, a2) =>
            {
                OnTRXOrderReportList(a1);
            }, true);
        }

        private long requestID;

        public override string ExportName => "委托";

        public override object KeySelector(OrderReport arg)
        {
            return arg.TRXOrderReport.TradeUnit;
        }

        /// <summary>
        /// Coach and ItemsSource are reset before the query, so rows from an earlier search never
        /// linger.
        /// </summary>
        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<OrderReport>();
            // A missing account or customer is sent as 0. A returned id of 0 or less makes the
            // search report failure.
            requestID = HttpChannel.QueryHistoryOrders(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, EndDate.Date, SelectedCustomer?.CustomerID ?? 0);
            return requestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (TRXOrderReportList item in Coach)
            {
                OnTRXOrderReportList(item, true);
            }
        }

        private void OnTRXOrderReportList(TRXOrderReportList obj, bool isRefrush = false)
        {
            // Replies to an older search carry an older id and are dropped, so a late reply cannot
            // mix into current results.
            if (obj.RequestID == requestID)
            {
                // During a filter refresh the batch is already in Coach, so it is not cached
                // twice.
                if (!isRefrush)
                {
                    Coach.Add(obj);
                }
                if (obj.Orders != null)
                {
                    ItemsSource.AddRange(obj.Orders.Where(i => i.Symbol.Contains(Filter))
                        .Select(i => new OrderReport { TRXOrderReport = i }));
                }
                // Sorting and releasing the loading state wait for IsLast because results arrive
                // in several batches.
                if (obj.IsLast)
                {
                    ItemsSource = ItemsSource.OrderByDescending(i => i?.TRXOrderReport.OrderTime).ToList();
                    LoadingView.Release(nameof(SearchCommand));
                }
            }
        }
    }
}
