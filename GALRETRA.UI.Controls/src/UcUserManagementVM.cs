/*
 * View model for the system user list. It subscribes to DataCoach for role lists, user lists and
 * single-user events, and keeps them in sysRoleList and UserManagerCollection. Add and modify open
 * the WinAddSysUser dialog and send the user through HttpChannel only on a true result. Cancel,
 * freeze and thaw set Status on the selected item and upload it at once, and reset asks
 * WinResetPwd for a password. List updates are queued onto the UI thread before the collections
 * are touched.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class UcUserManagementVM : BaseViewModel
    {
        public List<SysTradeProcess> SysTradeProcessList { get; set; } = new List<SysTradeProcess>();

        private SysUser selectedUserManager;

        private readonly List<SysRole> sysRoleList = new List<SysRole>();

        private DispatcherObservableCollection<SysUser> userManagerCollection = new DispatcherObservableCollection<SysUser>();

        public UcUserManagementVM()
        {
            InitProperty();
            InitCommand();
        }

        public RelayCommand AddUserCommand { get; set; }

        public RelayCommand CancelUserCommand { get; set; }

        public RelayCommand FreezeUserCommand { get; set; }

        public RelayCommand ModifyUserCommand { get; set; }

        public RelayCommand ResetPwdCommand { get; set; }

        public SysUser SelectedUserManager
        {
            get
            {
                return selectedUserManager;
            }

            set
            {
                selectedUserManager = value;

                RaisePropertyChanged(() => SelectedUserManager);
            }
        }

        public RelayCommand ThawUserCommand { get; set; }

        public DispatcherObservableCollection<SysUser> UserManagerCollection
        {
            get
            {
                return userManagerCollection;
            }

            set
            {
                userManagerCollection = value;

                RaisePropertyChanged(() => UserManagerCollection);
            }
        }

        private void InitCommand()
        {
            AddUserCommand = new RelayCommand(() =>
            {
                OnAddUser(new SysUser());
            }
            );

            ModifyUserCommand = new RelayCommand(() =>
            {
                // Modify hands the dialog what DeepCloneJson returns for the selection, whereas
                // the other commands pass SelectedUserManager itself.
                OnModifyUser(SelectedUserManager.DeepCloneJson());
            },
             () =>
             {
                 // Every command except Add is enabled only while a user is selected; the handlers
                 // still return early on null themselves.
                 return SelectedUserManager != null;
             }
           );

            CancelUserCommand = new RelayCommand(() =>
            {
                OnCancelUser(SelectedUserManager);
            },
             () =>
             {
                 return SelectedUserManager != null;
             }
           );

            FreezeUserCommand = new RelayCommand(() =>
            {
                OnFreezeUser(SelectedUserManager);
            },
                 () =>
             {
                 return SelectedUserManager != null;
             }
           );

            ThawUserCommand = new RelayCommand(() =>
            {
                OnThawUser(SelectedUserManager);
            },
                 () =>
             {
                 return SelectedUserManager != null;
             }
           );

            ResetPwdCommand = new RelayCommand(() =>
            {
                OnResetPwd(SelectedUserManager);
            },
                 () =>
             {
                 return SelectedUserManager != null;
             }
           );
        }

        private void InitProperty()
        {
            // Role and user lists arrive through these subscriptions, while the trade process list
            // is read only once, here at construction.
            DataCoach.Instance.SubEvent<SysRole>(OnSysRoleList);
            DataCoach.Instance.SubEvent< SysUser>(OnSysUserList);
            DataCoach.Instance.SubSingleEvent<SysUser>(OnSysUser);
            SysTradeProcessList = DataCoach.Instance.GetDataList<SysTradeProcess>();
        }

        private void OnSysUser(SysUser sysUser, DataOp? dataOp)
        {
            // A null dataOp becomes default(DataOp) and is ignored like any op other than UPDP;
            // for UPDP the user is fetched again by its ID, with the string "DataCoach" as the
            // second argument.
            if (dataOp.GetValueOrDefault() == DataOp.UPDP && sysUser != null)
            {
                HttpChannel.GetSysUser(sysUser.UserID, nameof(DataCoach));
            }
        }

        private void OnAddUser(SysUser sysUser)
        {
            // CreateDate is stamped when the dialog opens, not when it is confirmed.
            sysUser.CreateDate = DateTime.Now;
            // When no process has GroupID -1 and code "QF-C", QueryFront is left as it is.
            var queryFront = SysTradeProcessList.FirstOrDefault(i => i.GroupID == -1 && i.ProcessCode == "QF-C");
            if (queryFront != null)
            {
                sysUser.QueryFront = queryFront.ProcessID;
            }
            // The dialog edits this same object; only a true result passes it to
            // HttpChannel.AddSysUser.
            var result = WinAddSysUser.Show(sysUser, sysRoleList, EditorType.Add);
            if (result)
            {
                HttpChannel.AddSysUser(sysUser);
            }
        }

        private void OnCancelUser(SysUser sysUser)
        {
            if (sysUser == null)
            {
                return;
            }

            // Cancelling is a status change, not a removal: the in-memory item is marked Deleted
            // before the upload, whatever its outcome.
            sysUser.Status = UserStatus.Deleted;
            HttpChannel.UploadSysUser(sysUser);
        }

        private void OnFreezeUser(SysUser sysUser)
        {
            if (sysUser == null)
            {
                return;
            }

            sysUser.Status = UserStatus.Frozen;

            HttpChannel.UploadSysUser(sysUser);
        }

        private void OnModifyUser(SysUser sysUser)
        {
            if (sysUser == null)
            {
                return;
            }
            // PasswordAgain is copied from Password so the dialog's match check in DoSave passes
            // unless the password is edited.
            sysUser.PasswordAgain = sysUser.Password;
            // SysRole is resolved from the current role list so DoSave's null check can pass; a
            // RoleID with no matching role leaves it null and blocks saving.
            sysUser.SysRole = sysRoleList.FirstOrDefault(i => i.RoleID == sysUser.RoleID);
            // QueryFront is reset to the GroupID -1, "QF-C" process on every modify too, when one
            // exists.
            var queryFront = SysTradeProcessList.FirstOrDefault(i => i.GroupID == -1 && i.ProcessCode == "QF-C");
            if (queryFront != null)
            {
                sysUser.QueryFront = queryFront.ProcessID;
            }
            var result = WinAddSysUser.Show(sysUser, sysRoleList, EditorType.Modify);
            if (result)
            {
                HttpChannel.UploadSysUser(sysUser);
            }
        }

        private void OnResetPwd(SysUser sysUser)
        {
            if (sysUser == null)
            {
                return;
            }
            var newPassword = WinResetPwd.Show();
            // WinResetPwd.Show returns an empty string when not confirmed, so a cancelled dialog
            // sends nothing; a confirmed empty password is skipped the same way.
            if (newPassword != string.Empty)
            {
                HttpChannel.ModifyUserPwd(sysUser.UserID, newPassword, string.Empty);
            }
        }

        private void OnSysRoleList(List<SysRole> obj)
        {
            // The role list is replaced on the UI thread, where OnSysUserList also reads it.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                this.sysRoleList.Clear();
                this.sysRoleList.AddRange(obj);
            });
        }

        private void OnSysUserList(List<SysUser> obj)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                UserManagerCollection.Clear();
                foreach (var item in obj)
                {
                    // Each user's SysRole is looked up in the roles held at this moment; roles
                    // that arrive later do not update users already listed.
                    item.SysRole = sysRoleList.FirstOrDefault(i => i.RoleID == item.RoleID);
                    UserManagerCollection.Add(item);
                    UserManagerCollection.OrderBy(i => i.UserID);
                }
            });
        }

        private void OnThawUser(SysUser sysUser)
        {
            if (sysUser == null)
            {
                return;
            }

            // Thawing sets the selected item back to Normal and uploads it, undoing a freeze or
            // cancel.
            sysUser.Status = UserStatus.Normal;
            HttpChannel.UploadSysUser(sysUser);
        }
    }
}
