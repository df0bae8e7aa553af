/*
 * Backs the desk management view. Desk lists published by DataCoach replace DeskManagerCollection
 * on the UI thread, sorted by DeskID. Choosing a desk rebuilds Accounts from the cached trade
 * processes and accounts linked to that desk. Add, update and delete open a dialog or a
 * confirmation, then send the desk through HttpChannel without changing the local list. The
 * relogin command sends one request for each checked account that has a user with trade
 * permission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcDeskManageVM:BaseViewModel
    {
        public UcDeskManageVM()
        {
            InitCommand();
            InitProperty();
        }

        #region 命令
        public RelayCommand AddDeskCommand { get; set; }
        public RelayCommand DelDeskCommand { get; set; }
        public RelayCommand AccountReLoginConnActionCommond { get; set; }
        #endregion

        #region 属性
        private DispatcherObservableCollection<SysDesk> deskManagerCollection = new DispatcherObservableCollection<SysDesk>();
        public DispatcherObservableCollection<SysDesk> DeskManagerCollection
        {
            get { return deskManagerCollection; }
            // OnSysDeskList refills the existing collection rather than assigning a new one, so
            // this setter only matters when a caller swaps the whole instance.
            set { deskManagerCollection = value;RaisePropertyChanged(()=>DeskManagerCollection); }
        }

        private SysDesk selectedDeskManager;
        public SysDesk SelectedDeskManager
        {
            get { return selectedDeskManager; }
            set
            {
                Set(() => SelectedDeskManager, ref selectedDeskManager, value);
                // Runs on every assignment, null included, after the change notification. The
                // process query is deferred, so it is evaluated again each time the account filter
                // below tests it.
                IEnumerable<SysTradeProcess> process = DataCoach.Instance.GetDataList<SysTradeProcess>().Where(i => i.DeskID == value?.DeskID);
                // Each matching account is wrapped in a new SelectorItem, so check marks from the
                // previously selected desk are not carried over.
                this.Accounts = DataCoach.Instance.GetDataList<CsrAccount>().Where(i => process.Contains(j => i.ProcessID == j.ProcessID)).Select(i => new SelectorItem<CsrAccount>(i)).ToList();
            }
        }
        public RelayCommand UpDateDeskCommand { get; set; }

        private List<SelectorItem<CsrAccount>> accounts;
        public List<SelectorItem<CsrAccount>> Accounts
        {
            get { return accounts; }
            set { Set(() => Accounts, ref accounts, value); }
        }
        #endregion



        private void InitCommand()
        {
            AddDeskCommand = new RelayCommand(OnAddDesk);
            // Delete and update are enabled only while a desk is selected. Both methods check
            // again because Execute can also be called directly.
            DelDeskCommand = new RelayCommand(() => OnDelDesk(), () => SelectedDeskManager != null);
            UpDateDeskCommand = new RelayCommand(() => OnUpDateDesk(), () => SelectedDeskManager != null);
            AccountReLoginConnActionCommond = new RelayCommand(DoAccountReLoginConnActionCommond, () => Accounts != null && Accounts.Any(i => i.IsSelected));
        }

        private void DoAccountReLoginConnActionCommond()
        {
            if(MessageBoxEx.Show("确认强制重新登录所有勾选交易单元？",MessageBoxButton.YesNo)==MessageBoxResult.Yes)
            {
                IEnumerable<SelectorItem<CsrAccount>> select = Accounts.Where(i => i.IsSelected);
                List<CsrUser> users = DataCoach.Instance.GetDataList<CsrUser>();
                int sentCount = 0;
                foreach (var item in select)
                {
                    // Takes the first cached user holding Trade permission on this account. An
                    // account with no such user is skipped and not counted.
                    CsrUser user = users.FirstOrDefault(i => i.ProductPermissions.ContainsKey(item.Content.AccountID) && i.ProductPermissions[item.Content.AccountID].Contains(Permission.Trade));
                    if (user != null)
                    {
                        sentCount++;
                        HttpChannel.AccountReLoginConnAction(item.Content.AccountID, user.UserID);
                    }
                }
                // The reported count can be lower than the number of checked accounts, because
                // unmatched accounts send nothing.
                Toast.Show($"共{sentCount}条件[强制重新登录]请求被发出");
            }

        }

        private void InitProperty()
        {
            // The collection is filled only from this callback, once for each desk list DataCoach
            // publishes.
            DataCoach.Instance.SubEvent<SysDesk>(OnSysDeskList);
        }

        private void OnSysDeskList(List<SysDesk> obj)
        {
            // The callback may arrive off the UI thread, so clearing and refilling are posted to
            // the dispatcher as one step.
            DispatcherHelper.CheckBeginInvokeOnUI(() => {
                DeskManagerCollection.Clear();
                DeskManagerCollection.AddRange(obj.OrderBy(i => i.DeskID));
            });
        }


        private void OnAddDesk(object obj)
        {
            // The dialog fills a blank desk. It is sent with AddSysDesk only when the dialog
            // returns true, and it is never inserted locally.
            SysDesk desk = new SysDesk();
            WinAddSysDesk win = new WinAddSysDesk(desk, EditorType.Add);
            win.ShowDialog();
            if (win.DialogResult == true)
            {
                HttpChannel.AddSysDesk(desk);
            }
        }

        private void OnDelDesk()
        {
            if (SelectedDeskManager == null) return;
            SysDesk desk = SelectedDeskManager;
            if (desk == null) return;
            // Deletion waits for a Yes. The list drops the desk only when a later desk list
            // arrives.
            if (MessageBoxEx.Show("是否删除[" + desk.DeskName + "]?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteSysDesk(desk);
            }
        }

        private void OnUpDateDesk()
        {
            if (SelectedDeskManager == null) return;
            SysDesk desk = SelectedDeskManager;
            // The dialog gets the selected instance itself, not a copy, so the dialog and the list
            // share one object.
            WinAddSysDesk win = new WinAddSysDesk(desk, EditorType.Modify);
            win.ShowDialog();
            if (win.DialogResult == true)
            {
                HttpChannel.UploadSysDesk(desk);
            }
        }
    }
}
