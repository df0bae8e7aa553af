/*
 * Backs the change-password dialog. The command checks the three fields in a fixed order, shows a
 * toast for the first failure and stops. If every check passes, it sends the request through
 * Net.HttpChannel. Success is not returned by that call. It arrives later as a UserInfo data
 * event, which closes the dialog and updates the stored password. The event subscription lasts
 * only while the window is open.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Client.ViewModels
{
    public class ModifyPasswordViewModel
    {
        private readonly Views.ModifyPassword modifyPassword;

        public string NewPassword { get; set; } = string.Empty;

        public string OldPassword { get; set; } = string.Empty;

        public string SurePassword { get; set; } = string.Empty;

        public ModifyPasswordViewModel(Views.ModifyPassword modifyPassword)
        {
            this.modifyPassword = modifyPassword;
            ModifyPasswordCommand = new RelayCommand(DoModifyPasswordCommand);
            // Unsubscribed on Closed, so a UserInfo event that arrives after the window closes no
            // longer touches it.
            DataCoach.Instance.SubSingleEvent<UserInfo>(OnUserInfo);
            modifyPassword.Closed += (sender, e) =>
            {
                DataCoach.Instance.UnSubSingleEvent<UserInfo>(OnUserInfo);
            };
        }

        public RelayCommand ModifyPasswordCommand { get; set; }

        private void DoModifyPasswordCommand()
        {
            if (OldPassword.IsEmpty())
            {
                Toast.Show("[原始密码]不能为空");
                return;
            }
            if (NewPassword.IsEmpty())
            {
                Toast.Show("[新密码]不能为空");
                return;
            }
            string messages;
            // CheckPassword supplies the text to show when the new password fails its rules.
            if (!NewPassword.CheckPassword(out messages))
            {
                Toast.Show(messages);
                return;
            }
            if (SurePassword.IsEmpty())
            {
                Toast.Show("[确认密码]不能为空");
                return;
            }
            if (NewPassword != SurePassword)
            {
                Toast.Show("[新密码]与[确认密码]不相同");
                return;
            }
            // The old password is checked against the locally held LoginInfo.PassWord rather than
            // by the server.
            if (OldPassword != LoginInfo.PassWord)
            {
                Toast.Show("[原始密码]错误");
                return;
            }

            // The outcome is handled in OnUserInfo.
            Net.HttpChannel.ModifyUserPwd(LoginInfo.UserName, NewPassword, "");
        }

        private void OnUserInfo(UserInfo obj,DataOp? dataOp)
        {
            if (obj != null)
            {
                // Setting DialogResult closes the dialog. Storing ReadNewPassword makes the next
                // old-password check compare against the new value.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    modifyPassword.DialogResult = true;
                    LoginInfo.PassWord = obj.ReadNewPassword;
                    Toast.Show("修改成功");
                });

            }
        }
    }
}
