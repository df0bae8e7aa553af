/*
 * Queries order approval logs and assembles the replies, which arrive through a DataCoach
 * subscription as batches tagged with a request ID. DoSearchCommand clears Coach and ItemsSource,
 * then stores the ID that HttpChannel returns. OnTRXOrderReportList drops batches with any other
 * ID, caches the rest in Coach, and appends reports whose Symbol contains Filter. The last batch
 * triggers a sort and releases the loading entry.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class UcOrderApprovalLogViewModel : BaseHistoryViewModel<OrderApprovalReport>
    {
        public UcOrderApprovalLogViewModel(System.Windows.Controls.DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReportList>((a1, a2) => OnTRXOrderReportList(a1), true);
        }

        public override string ExportName => "委托";

        public override object KeySelector(OrderApprovalReport arg)
        {
            return arg.OrderApprovalLogReport.Account;
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<OrderApprovalReport>();
            requestID = HttpChannel.QueryOrderApprovalLog(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedCustomer?.CustomerID ?? 0, SelectedDate.Date, EndDate.Date);
            // A non-positive ID counts as a failed request.
            return requestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            // Replays cached batches with isRefrush set, so they are filtered again without being
            // cached twice.
            foreach (com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReportList item in Coach)
            {
                OnTRXOrderReportList(item, true);
            }
        }

        private long requestID = 0;
        private void OnTRXOrderReportList(com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReportList obj, bool isRefrush = false)
        {
            if (obj.RequestId != requestID) return;
            if (!isRefrush)
                Coach.Add(obj);
            if (obj.Reports != null)
            {
                ItemsSource.AddRange(obj.Reports.Where(i => i.Symbol.Contains(Filter)).Select(i => new OrderApprovalReport(i)));
            }
            if (obj.IsLast)
            {
                // Orders reports with the newest OrderTime first.
                this.ItemsSource = this.ItemsSource.OrderByDescending(i => i.TRXOrderReport.OrderTime).ToList();
                LoadingView.Release("SearchCommand");
            }
        }
    }
}
