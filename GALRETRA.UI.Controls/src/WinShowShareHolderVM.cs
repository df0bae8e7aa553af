/*
 * Backs a window that lists the shareholder records of one account and lets the user add, modify
 * or delete them. The constructor stores the account, subscribes OnCsrShareHolder to shareholder
 * data from DataCoach and then builds the three commands. Each command opens an editor dialog or a
 * confirmation and, when the user accepts, sends the change through HttpChannel. The displayed
 * list is changed only by OnCsrShareHolder, which rebuilds it from each delivery of shareholder
 * data.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class WinShowShareHolderVM : BaseViewModel
    {
        /// <summary>
        /// Backing field for the selected shareholder; the Update and Delete commands can run only
        /// while it is non-null.
        /// </summary>
        CsrShareHolder csrShareHolder;
        /// <summary>
        /// The rows shown for the current account; OnCsrShareHolder replaces the whole collection
        /// instead of editing it.
        /// </summary>
        DispatcherObservableCollection<CsrShareHolder> csrShareHolderCollection = new DispatcherObservableCollection<CsrShareHolder>();

        /// <summary>
        /// Every shareholder from the latest delivery, across all accounts;
        /// CsrShareHolderCollection is the subset for CsrAccount.
        /// </summary>
        public List<CsrShareHolder> AllCsrShareHolderList { get; set; } = new List<CsrShareHolder>();

        public WinShowShareHolderVM(CsrAccount csrAccount)
        {
            // CsrAccount is assigned before subscribing because OnCsrShareHolder filters by its
            // AccountID.
            CsrAccount = csrAccount;
            DataCoach.Instance.SubEvent<CsrShareHolder>(OnCsrShareHolder);
            InitCommand();
        }

        public RelayCommand AddCommand { get; set; }

        public CsrAccount CsrAccount { get; set; }

        public CsrShareHolder CsrShareHolder
        {
            get { return csrShareHolder; }
            set
            {
                Set(() => CsrShareHolder, ref csrShareHolder, value);
            }
        }

        public DispatcherObservableCollection<CsrShareHolder> CsrShareHolderCollection
        {
            get { return csrShareHolderCollection; }
            set
            {
                Set(() => CsrShareHolderCollection, ref csrShareHolderCollection, value);
            }
        }

        public RelayCommand DeleteCommand { get; set; }

        public RelayCommand UpdateCommand { get; set; }

        void DoAdd(CsrShareHolder csrShareHolder)
        {
            // The request is sent only when the dialog's Show returns true.
            if (WinAddShareHolder.Show(csrShareHolder, EditorType.Add))
            {
                GALRETRA.UI.Net.HttpChannel.AddCsrShareHolder(csrShareHolder);
            }
        }

        void DoDelete(CsrShareHolder csrShareHolder)
        {
            if (csrShareHolder == null)
            {
                return;
            }

            // The prompt names the record's AccountID, and only a Yes answer sends the delete
            // request.
            if (MessageBoxEx.Show(string.Format("是否删除[{0}]?", csrShareHolder.AccountID), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
            {
                GALRETRA.UI.Net.HttpChannel.DeleteCsrShareHolder(csrShareHolder, "");
            }
        }

        void DoUpdate(CsrShareHolder csrShareHolder)
        {
            // The record is a JSON deep clone of the selection, so cancelling the dialog leaves
            // the displayed row untouched.
            if (WinAddShareHolder.Show(csrShareHolder, EditorType.Modify))
            {
                GALRETRA.UI.Net.HttpChannel.UploadCsrShareHolder(csrShareHolder);
            }
        }

        void InitCommand()
        {
            AddCommand = new RelayCommand(() => DoAdd(new CsrShareHolder()));
            // The Update command edits a copy, while the Delete command below passes the selected
            // instance itself.
            UpdateCommand = new RelayCommand(() => DoUpdate(CsrShareHolder.DeepCloneJson()), () => CsrShareHolder != null);
            DeleteCommand = new RelayCommand(() => DoDelete(CsrShareHolder), () => CsrShareHolder != null);
        }

        private void OnCsrShareHolder(List<CsrShareHolder> obj)
        {
            // The list and the collection are rebuilt on the UI thread, whatever thread delivers
            // the data.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                AllCsrShareHolderList.Clear();
                AllCsrShareHolderList.AddRange(obj);
                // For example, with holders for accounts 1001 and 1002 and CsrAccount.AccountID
                // 1001, only the 1001 rows are kept; assigning a new collection raises the change
                // notification through Set.
                CsrShareHolderCollection = AllCsrShareHolderList.Where(i => i.AccountID == CsrAccount.AccountID).ToDispatcherObservableCollection<CsrShareHolder>();
            });
        }
    }
}
