/*
 * Holds end-of-day order deal records and transaction deal records for display in two lists. On
 * construction it registers handlers on MessageHub for both record-list message types, then sends
 * the two HTTP requests through HttpChannel. Each reply arrives in its handler and replaces the
 * matching collection. The refresh command sends the same two requests again, and the existing
 * handlers take the new replies.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Events;

namespace GALRETRA.UI.Controls {
    public class UcDealRecordVM : BaseViewModel {
        public UcDealRecordVM() {
            InitCommand();
            // Subscriptions are made before InitPubMsg sends the requests, so both handlers are in
            // place before any reply comes back.
            InitSubMsg();
            InitPubMsg();
        }

        #region Property

        private DispatcherObservableCollection<EodOrderDealRecord> orderDealCollection
            = new DispatcherObservableCollection<EodOrderDealRecord>();
        /// <summary>
        /// The handlers assign a new collection on every reply instead of clearing the old one, so
        /// this change notification is what makes the bound view switch to the new rows.
        /// </summary>
        public DispatcherObservableCollection<EodOrderDealRecord> OrderDealCollection {
            get => orderDealCollection;
            set {
                orderDealCollection = value;
                RaisePropertyChanged(() => OrderDealCollection);
            }
        }

        public RelayCommand RefreshCommand { get; set; }

        private EodOrderDealRecord selectedOrderDeal;
        public EodOrderDealRecord SelectedOrderDeal {
            get => selectedOrderDeal;
            set {
                selectedOrderDeal = value;
                RaisePropertyChanged(() => SelectedOrderDeal);
            }
        }

        private EodTransDealRecord selectedTransDeal;
        public EodTransDealRecord SelectedTransDeal {
            get => selectedTransDeal;
            set {
                selectedTransDeal = value;
                RaisePropertyChanged(() => SelectedTransDeal);
            }
        }

        private DispatcherObservableCollection<EodTransDealRecord> transDealCollection
            = new DispatcherObservableCollection<EodTransDealRecord>();
        public DispatcherObservableCollection<EodTransDealRecord> TransDealCollection {
            get => transDealCollection;
            set {
                transDealCollection = value;
                RaisePropertyChanged(() => TransDealCollection);
            }
        }

        #endregion

        #region Action

        /// <summary>
        /// No new subscription is needed here, because the handlers registered in the constructor
        /// receive the replies to these repeated requests.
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
            HttpChannel.GetEodOrderDealRecord(nameof(UcClearingResultVM));
            HttpChannel.GetEodTransDealRecord(nameof(UcClearingResultVM));
        }

        private void InitSubMsg() {
            MessageHub.SubNetMsg<NetData<List<EodOrderDealRecord>>>(OnOrderDealRecordList);
            MessageHub.SubNetMsg<NetData<List<EodTransDealRecord>>>(OnTransDealRecordList);
        }

        private void OnOrderDealRecordList(NetData<List<EodOrderDealRecord>> obj) {
            // Each reply drops all earlier rows. If the message is null, the list stays empty.
            OrderDealCollection = new DispatcherObservableCollection<EodOrderDealRecord>();
            if (obj != null) {
                OrderDealCollection.AddRange(obj.Data);
            }
        }

        private void OnTransDealRecordList(NetData<List<EodTransDealRecord>> obj) {
            // Same replace-then-fill pattern as the order deal handler, applied to the transaction
            // deal list.
            TransDealCollection = new DispatcherObservableCollection<EodTransDealRecord>();
            if (obj != null) {
                TransDealCollection.AddRange(obj.Data);
            }
        }

        #endregion
    }
}
