/*
 * Holds the filter, tab and selection state of the order manager view model. Each setter stores
 * the new value through Set before it runs its refresh, so the refresh reads the new value.
 * Changing the normal or algo order filter rebuilds both order views through OnTRXOrderReport.
 * Changing the child filter only refilters the selected algo order's children through
 * FilterChildOrder.
 */
using System.Collections.Generic;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls {
    public partial class OrderManagerViewModel {

        OrderFilter normalOrderFilterIndex;

        public OrderFilter NormalOrderFilterIndex {
            get { return normalOrderFilterIndex; }
            set {
                Set(() => NormalOrderFilterIndex, ref normalOrderFilterIndex, value, false);
                OnTRXOrderReport();
            }
        }

        OrderFilter algoOrderFilterIndex;
        public OrderFilter AlgoOrderFilterIndex {
            get { return algoOrderFilterIndex; }
            set {
                Set(() => AlgoOrderFilterIndex, ref algoOrderFilterIndex, value, false);
                OnTRXOrderReport();
            }
        }
        OrderFilter algoOrderChildFilterIndex;
        public OrderFilter AlgoOrderChildFilterIndex {
            get { return algoOrderChildFilterIndex; }
            set {
                Set(() => AlgoOrderChildFilterIndex, ref algoOrderChildFilterIndex, value, false);
                this.FilterChildOrder();
            }
        }
        /// <summary>
        /// Chooses which filter CheckOrderFilter applies, but setting it does not rebuild the order
        /// views by itself.
        /// </summary>
        int selectedTabIndex;

        public int SelectedTabIndex {
            get { return selectedTabIndex; }
            set {
                Set(() => SelectedTabIndex, ref selectedTabIndex, value, false);
            }
        }
        /// <summary>
        /// Written by FilterChildOrder: null when no algo order is selected, otherwise a copy whose
        /// Children pass the child filter.
        /// </summary>
        OrderInfo traClientOrderAlgoFilterRes;

        public OrderInfo SelectedTraClientOrderAlgoFilterRes {
            get { return traClientOrderAlgoFilterRes; }
            set {
                Set(() => SelectedTraClientOrderAlgoFilterRes, ref traClientOrderAlgoFilterRes, value, false);
            }
        }

        /// <summary>
        /// Filled by InitProperty with every OrderFilter value.
        /// </summary>
        public IEnumerable<OrderFilter> OrderFilters { get; set; }
    }
}
