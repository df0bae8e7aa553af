/*
 * Lets the user pick a shareholder account for one market and broadcasts each pick through a
 * static handler.
 */
namespace GALRETRA.UI.Controls {
    using CSS;
    using Framework;
    using Structs;
    using System.Collections.Generic;
    using System.Linq;
    using com.galretra.api;

    public delegate void BatchBatchStockAccountSelectedChangedHandler(TRXMarket market, CsrShareHolder csrShareHolder);

    public class BatchStockAccount : NotifyPropertyChanged {
        /// <summary>
        /// Static, so it is shared by every instance; a selection in any market invokes the same
        /// subscribers, with that market passed in.
        /// </summary>
        public static BatchBatchStockAccountSelectedChangedHandler BatchBatchStockAccountSelectedChanged;
        private List<CsrShareHolder> shareHolderList;
        private CsrShareHolder selectedCsrShareHolder;

        public BatchStockAccount(TRXMarket market) {
            this.Market = market;
        }

        public TRXMarket Market { get; }

        public List<CsrShareHolder> ShareHolderList {
            get {
                return this.shareHolderList;
            }
            set {
                this.Set(() => this.ShareHolderList, ref this.shareHolderList, value);
            }
        }

        /// <summary>
        /// Lists the account's shareholder accounts on this market,
        /// ordered by MainFlag ascending.
        /// </summary>
        public void SetShareHolderList(int accountID) {
            // Replaces the list, which raises its change notification; MainFlag sets the order.
            this.ShareHolderList = DataCoach.Instance.GetDataList<CsrShareHolder>()
                .Where(i => (i.AccountID == accountID) && (i.Destination == this.Market))
                .OrderBy(i => i.MainFlag).ToList();
        }

        public CsrShareHolder SelectedCsrShareHolder {
            get {
                return this.selectedCsrShareHolder;
            }
            set {
                this.Set(() => this.SelectedCsrShareHolder, ref this.selectedCsrShareHolder, value);
                // The handler is invoked on every assignment, null included, after the property
                // notification.
                BatchBatchStockAccountSelectedChanged?.Invoke(this.Market, value);
            }
        }
    }
}
