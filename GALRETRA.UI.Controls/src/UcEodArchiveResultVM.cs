/*
 * Shows end-of-day archive results for one date and can trigger a forced archive for that date.
 * The constructor subscribes to archive-result lists and data-archive replies, then requests
 * today's results. A forced archive asks for confirmation and sends an archive request for
 * SelectedDate. Its reply shows the first item's text as a toast and reloads the results. Results
 * can be reloaded through the refresh command or through Refrush from IViewRefrush, and every
 * reply replaces the whole list on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Events;

namespace GALRETRA.UI.Controls {
    internal class UcEodArchiveResultVM : BaseViewModel, Models.IViewRefrush {
        /// <summary>
        /// Starts true, and Refrush sets it to false. Nothing in this class sets it back to true.
        /// </summary>
        public bool EnabledRefrush { get; set; } = true;

        public UcEodArchiveResultVM() {
            InitCommand();
            InitSubMsg();
            // The request uses today with the time removed, while SelectedDate starts with the
            // current time. The filter keeps only the day, so both ask for the same date.
            InitPubMsg(DateTime.Now.Date);
        }

        #region Property

        private DispatcherObservableCollection<EodArchiveResult> archiveResultCollection = new();
        public DispatcherObservableCollection<EodArchiveResult> ArchiveResultCollection {
            get => archiveResultCollection;
            set {
                archiveResultCollection = value;
                RaisePropertyChanged(() => ArchiveResultCollection);
            }
        }

        public RelayCommand ForceArchiveCommand { get; set; }

        public bool IsUse => true;

        public RelayCommand RefreshCommand { get; set; }

        private EodArchiveResult selectedArchiveResult;
        public EodArchiveResult SelectedArchiveResult {
            get => selectedArchiveResult;
            set {
                selectedArchiveResult = value;
                RaisePropertyChanged(() => SelectedArchiveResult);
            }
        }

        private DateTime selectedDate = DateTime.Now;
        public DateTime SelectedDate {
            get => selectedDate;
            set => Set(() => SelectedDate, ref selectedDate, value);
        }

        #endregion

        /// <summary>
        /// This entry point is not marshalled to the UI thread and does not clear the list first;
        /// the reply replaces the rows anyway.
        /// </summary>
        public void Refrush() {
            EnabledRefrush = false;
            InitPubMsg(selectedDate);
        }

        #region Action

        private void DoForceArchive() {
            // The prompt asks whether to force archiving. Answering anything but Yes sends
            // nothing.
            var result = MessageBoxEx.Show("是否进行强制归档", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
            if (result == MessageBoxResult.Yes) {
                // The reply is handled in OnDataArchive, which then reloads the results.
                HttpChannel.GetDataArchive(SelectedDate);
            }
        }

        private void DoRefresh() {
            // Runs on the UI thread so that old rows disappear straight away, before the new
            // request goes out.
            DispatcherHelper.CheckBeginInvokeOnUI(() => {
                ArchiveResultCollection.Clear();
                InitPubMsg(selectedDate);
            });
        }

        #endregion

        #region Init

        private void InitCommand() {
            RefreshCommand = new RelayCommand(DoRefresh);
            ForceArchiveCommand = new RelayCommand(DoForceArchive);
        }

        private void InitPubMsg(DateTime date) {
            // A default DateTime is never sent. Otherwise the date is written as eight digits in
            // year-month-day order inside a to_date filter, so the time of day has no effect.
            if (date == default) return;
            HttpChannel.GetArchiveResult($"[archiveDate]=to_date('{date:yyyyMMdd}','YYYYMMDD')",
                nameof(UcClearingResultVM));
        }

        private void InitSubMsg() {
            MessageHub.SubNetMsg<NetData<List<EodArchiveResult>>>(OnEodArchiveResultList);
            MessageHub.SubNetMsg<NetData<List<DataArchive>>>(OnDataArchive);
        }

        private void OnDataArchive(NetData<List<DataArchive>> obj) {
            // Stops if the message is null, the list is empty or its first item is null.
            if (obj?.Data.FirstOrDefault() == null) return;
            Toast.Show(obj.Data.First().Text);
            InitPubMsg(selectedDate);
        }

        private void OnEodArchiveResultList(NetData<List<EodArchiveResult>> obj) {
            // Logs the whole payload as JSON at warning level before the list is updated.
            AppLog.ManageLogger.Warn($"[OnEodArchiveResultList:EodArchiveResult]" +
                                     $"{JsonHelper.SwifterToJson(obj.Data)}");
            
            // The clear and the refill run together on the UI thread, so the list ends up holding
            // exactly the rows from this reply.
            DispatcherHelper.CheckBeginInvokeOnUI(() => {
                ArchiveResultCollection.Clear();
                ArchiveResultCollection.AddRange(obj.Data);
            });
        }

        #endregion
    }
}
