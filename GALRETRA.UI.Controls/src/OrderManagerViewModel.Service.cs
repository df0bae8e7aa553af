/*
 * Decides which orders pass the status filters. CheckOrderFilter tests a report against the filter
 * of the current tab, and FilterChildOrder builds a filtered, newest-first copy of the selected
 * algo order's children. Both map Suspend to pending-new, OnTheWay to filled or partially filled,
 * and Cancel to canceled or rejected, and let every order through for any other filter value.
 */
using System.Collections.Concurrent;
using System.Linq;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls {
    public partial class OrderManagerViewModel {
        private bool CheckOrderFilter(TRXOrderReport orderInfo) {
            // Only tab index 0 uses the normal filter and any other index uses the algo filter;
            // for example, on tab 1 with AlgoOrderFilterIndex set to Cancel, a REJECTED report
            // passes.
            var filter = SelectedTabIndex == 0 ? NormalOrderFilterIndex : AlgoOrderFilterIndex;
            switch (filter) {
                case OrderFilter.Suspend:
                    return orderInfo.OrderStatus == TRXOrderStatus.PENDING_NEW;
                case OrderFilter.OnTheWay:
                    // The OnTheWay filter matches filled and partially filled orders.
                    return orderInfo.OrderStatus == TRXOrderStatus.FILLED || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED;
                case OrderFilter.Cancel:
                    return orderInfo.OrderStatus == TRXOrderStatus.CANCELED || orderInfo.OrderStatus == TRXOrderStatus.REJECTED;
                default:
                    return true;
            }
        }

        private void FilterChildOrder() {
            // With no algo order selected, the result is cleared.
            if (SelectedTraClientOrderAlgo == null) {
                SelectedTraClientOrderAlgoFilterRes = null;

            } else {
                // Children is replaced on the copy returned by DeepClone, not on
                // SelectedTraClientOrderAlgo itself.
                SelectedTraClientOrderAlgoFilterRes = SelectedTraClientOrderAlgo.DeepClone();
                SelectedTraClientOrderAlgoFilterRes.Children = SelectedTraClientOrderAlgo.Children.Where(i => {
                    switch (AlgoOrderChildFilterIndex) {

                        case OrderFilter.Suspend:
                            return i.TRXOrderReport.OrderStatus == TRXOrderStatus.PENDING_NEW;
                        case OrderFilter.OnTheWay:
                            return i.TRXOrderReport.OrderStatus == TRXOrderStatus.FILLED || i.TRXOrderReport.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED;
                        case OrderFilter.Cancel:
                            return i.TRXOrderReport.OrderStatus == TRXOrderStatus.CANCELED || i.TRXOrderReport.OrderStatus == TRXOrderStatus.REJECTED;
                        default:
                            return true;
                    }
                }).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
            }
        }
    }
}
