/*
 * Loads instruction order history for a date range and customer, turns the paged replies into grid
 * rows, and rebuilds those rows from cached replies when the filter changes. The constructor
 * routes both reply list types to handlers that share the pending-id list, so either reply type
 * can finish a search. DoSearchCommand clears the cache and rows and sends two queries, one for
 * plain instructions and one for baskets. Each handler caches a page, adds rows whose symbol
 * contains Filter, sorts on a last page, and releases the loading view once no request is pending.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALRETRA.UI.Controls
{
    class UcHistoryInstructVM : BaseHistoryViewModel<InstructOrderModel>
    {
        public UcHistoryInstructVM(DataGrid dataGrid) :
            base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<ClientInstructionReportList>((a1, a2) =>
             {
                 OnClientInstructionReportList(a1);
             }, true);
            DataCoach.Instance.SubSingleEvent<ClientInstructionBasketReportList>((a1, a2) =>
            {
                OnClientInstructionBasketReportList(a1);
            }, true);
        }
        public override string ExportName => "指令";

        public override object KeySelector(InstructOrderModel arg)
        {
            // Rows are grouped by the account of the underlying order.
            return arg.Content.Account;
        }

        protected override bool DoSearchCommand()
        {
            requestID.Clear();
            Coach.Clear();
            ItemsSource = new List<InstructOrderModel>();
            requestID.Add(HttpChannel.QueryInstructionOrderHistory(InstructioQueryType.InstructionQuery,
                SelectedDate.Date, EndDate.Date,
                SelectedCustomer?.CustomerID ?? 0, 0));
            requestID.Add(HttpChannel.QueryInstructionOrderHistory(InstructioQueryType.BasketQuery,
                SelectedDate.Date, EndDate.Date,
                SelectedCustomer?.CustomerID ?? 0, 0));
            // The search counts as started when the two ids add up to more than zero; for example,
            // ids 0 and 7 give 7, so it returns true.
            return requestID.Sum() > 0;
        }

        /// <summary>
        /// Ids of requests whose last page has not yet arrived; the handlers remove entries, and
        /// the search fills it.
        /// </summary>
        List<long> requestID = new List<long>();

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            // Coach holds pages of both reply types, so each entry is tested against both and
            // passed to the matching handler.
            foreach (object obj in Coach)
            {
                var orders = obj as ClientInstructionReportList;
                if (orders != null) OnClientInstructionReportList(orders, true);
                var baskets = obj as ClientInstructionBasketReportList;
                if (baskets != null) OnClientInstructionBasketReportList(baskets, true);
            }
        }

        private void OnClientInstructionReportList(ClientInstructionReportList obj, bool isRefrush = false)
        {
            // A replay skips the id check because the ids of finished requests have already been
            // removed.
            if (isRefrush || requestID.Contains(obj.RequestId))
            {
                if (!isRefrush) Coach.Add(obj);
                if (obj.Orders != null)
                {
                    ItemsSource.AddRange(obj.Orders.Where(i => i.Symbol.Contains(Filter)).Select(i =>
                     {
                         return new InstructOrderModel(i, null, null);
                     }));
                }
                if (obj.IsLast)
                {
                    // Both requests sort on their own last page, so rows from whichever finishes
                    // second are merged into the newest-first order as well.
                    ItemsSource = ItemsSource.OrderByDescending(i => i.Content.OrderTime).ToList();
                }
                // The id is removed after the last page, so later replies of the same request fail
                // the Contains check and are ignored.
                if (obj.IsLast) requestID.Remove(obj.RequestId);
                // The loading view stays until both the instruction and the basket request have
                // sent their last page.
                if (requestID.IsEmpty())
                {
                    LoadingView.Release("SearchCommand");
                }
            }
        }

        private void OnClientInstructionBasketReportList(ClientInstructionBasketReportList obj, bool isRefrush = false)
        {
            if (isRefrush || requestID.Contains(obj.RequestId))
            {
                if (!isRefrush) Coach.Add(obj);
                if (obj.Baskets != null)
                {
                    // Each basket is flattened into its legs, and every matching leg becomes its
                    // own row.
                    ItemsSource.AddRange(obj.Baskets.SelectMany(i=>i.Legs).Where(i => i.Symbol.Contains(Filter)).Select(i =>
                    {
                        return new InstructOrderModel(i, null, null);
                    }));
                }
                if (obj.IsLast)
                {
                    ItemsSource = ItemsSource.OrderByDescending(i => i.Content.OrderTime).ToList();
                }
                if (obj.IsLast) requestID.Remove(obj.RequestId);
                if (requestID.IsEmpty())
                {
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
}
