/*
 * Loads the end-of-day clearing results when created or refreshed. Selecting a result requests its
 * order problems, transaction problems and collateral orders. Each request is tagged with this
 * class's name, and replies come back through four MessageHub subscriptions, one per list type.
 * Each reply replaces its bound collection with a new one, so the view rebinds through the
 * property change. The subscriptions are made before the first request is sent.
 */
using System.Collections.Generic;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls {
    /// <summary>
    /// View model for the end-of-day clearing results; the selected account's order and
    /// transaction problems and collateral orders are loaded when it is chosen.
    /// </summary>
    public class UcClearingResultVM : BaseViewModel {
        /// <summary>
        /// InitSubMsg runs before InitPubMsg, so the handlers are in place when the first
        /// clearing-result query goes out.
        /// </summary>
        public UcClearingResultVM() {
            InitCommand();
            InitSubMsg();
            InitPubMsg();
        }

        #region Property

        /// <summary>
        /// Replaced, not cleared, on each reply. The setter raises the change so the grid rebinds
        /// to the new collection.
        /// </summary>
        private DispatcherObservableCollection<EodClearingResult> clearingResultCollection
            = new DispatcherObservableCollection<EodClearingResult>();
        public DispatcherObservableCollection<EodClearingResult> ClearingResultCollection {
            get => clearingResultCollection;
            set {
                clearingResultCollection = value;
                RaisePropertyChanged(() => ClearingResultCollection);
            }
        }

        private DispatcherObservableCollection<EodCollateralOrder> collateralOrderCollection
            = new DispatcherObservableCollection<EodCollateralOrder>();
        public DispatcherObservableCollection<EodCollateralOrder> CollateralOrderCollection {
            get => collateralOrderCollection;
            set {
                collateralOrderCollection = value;
                RaisePropertyChanged(() => CollateralOrderCollection);
            }
        }

        private DispatcherObservableCollection<EodOrderProblem> orderProblemCollection
            = new DispatcherObservableCollection<EodOrderProblem>();
        public DispatcherObservableCollection<EodOrderProblem> OrderProblemCollection {
            get => orderProblemCollection;
            set {
                orderProblemCollection = value;
                RaisePropertyChanged(() => OrderProblemCollection);
            }
        }

        /// <summary>
        /// Refresh reissues only the clearing-result query. The detail lists change only when a
        /// result is selected.
        /// </summary>
        public RelayCommand RefreshCommand { get; set; }

        private EodClearingResult selectedClearingResult;
        /// <summary>
        /// Choosing a result requests that account's problems and collateral orders.
        /// </summary>
        public EodClearingResult SelectedClearingResult {
            get => selectedClearingResult;
            set {
                selectedClearingResult = value;
                RaisePropertyChanged(() => SelectedClearingResult);
                // Clearing the selection sends no request and leaves the detail lists as they
                // were.
                if (value != null) {
                    // All three detail queries are sent on each selection, and each reply fills
                    // only its own collection.
                    HttpChannel.GetEodOrderProblem(value, nameof(UcClearingResultVM));
                    HttpChannel.GetEodTransProblem(value, nameof(UcClearingResultVM));
                    HttpChannel.GetEodCollateralOrder(value, nameof(UcClearingResultVM));
                }
            }
        }

        private DispatcherObservableCollection<EodTransProblem> transProblemCollection
            = new DispatcherObservableCollection<EodTransProblem>();
        public DispatcherObservableCollection<EodTransProblem> TransProblemCollection {
            get => transProblemCollection;
            set {
                transProblemCollection = value;
                RaisePropertyChanged(() => TransProblemCollection);
            }
        }

        #endregion

        #region Action

        /// <summary>
        /// Reuses the startup query, so a refresh gives the same request as opening the view.
        /// </summary>
        private void DoRefresh() {
            InitPubMsg();
        }

        #endregion

        #region Initialization

        private void InitCommand() {
            RefreshCommand = new RelayCommand(DoRefresh);
        }

        private void InitPubMsg() {
            HttpChannel.GetEodClearingResult(nameof(UcClearingResultVM));
        }

        private void InitSubMsg() {
            // One handler per reply list type.
            MessageHub.SubNetMsg<NetData<List<EodClearingResult>>>(OnClearingResultList);
            MessageHub.SubNetMsg<NetData<List<EodOrderProblem>>>(OnOrderProblemList);
            MessageHub.SubNetMsg<NetData<List<EodTransProblem>>>(OnTransProblemList);
            MessageHub.SubNetMsg<NetData<List<EodCollateralOrder>>>(OnCollateralOrderList);
        }

        /// <summary>
        /// As in UcDealRecordVM, each reply gets a fresh collection, and a null reply an empty one.
        /// </summary>
        private void OnClearingResultList(NetData<List<EodClearingResult>> obj) {
            ClearingResultCollection = new DispatcherObservableCollection<EodClearingResult>();
            if (obj != null) {
                // The rows are added after the new collection is assigned, so the view receives
                // them through that collection's own notifications.
                ClearingResultCollection.AddRange(obj.Data);
            }
        }

        private void OnCollateralOrderList(NetData<List<EodCollateralOrder>> obj) {
            CollateralOrderCollection = new DispatcherObservableCollection<EodCollateralOrder>();
            if (obj != null) {
                CollateralOrderCollection.AddRange(obj.Data);
            }
        }

        private void OnOrderProblemList(NetData<List<EodOrderProblem>> obj) {
            OrderProblemCollection = new DispatcherObservableCollection<EodOrderProblem>();
            if (obj != null) {
                OrderProblemCollection.AddRange(obj.Data);
            }
        }

        private void OnTransProblemList(NetData<List<EodTransProblem>> obj) {
            TransProblemCollection = new DispatcherObservableCollection<EodTransProblem>();
            if (obj != null) {
                TransProblemCollection.AddRange(obj.Data);
            }
        }

        #endregion
    }
}
