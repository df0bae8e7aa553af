/*
 * Validates a new password and its confirmation in a reset dialog and closes the dialog with a
 * true result when both are filled and equal. The entered password stays in NewPassword after the
 * dialog closes.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class WinResetPwdVM : BaseViewModel
    {
        private string newPassword = string.Empty;
        private string surePassword = string.Empty;

        public string NewPassword
        {
            get { return newPassword; }
            set { Set(() => NewPassword, ref newPassword, value); }
        }
        public string SurePassword
        {
            get { return surePassword; }
            set { Set(() => SurePassword, ref surePassword, value); }
        }

        public RelayCommand<Window> ModifyPasswordCommand { get; set; }

        public WinResetPwdVM()
        {
            ModifyPasswordCommand = new RelayCommand<Window>(DoModifyPassword);
        }
        private void DoModifyPassword(Window obj)
        {
            // Checks run in order; the first failure shows a toast and returns, leaving the window
            // open.
            if (NewPassword.IsEmpty())
            {
                Toast.Show("[新密码]不能为空");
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
            // WPF allows setting DialogResult only on a window opened with ShowDialog and throws
            // otherwise; a null window also throws here.
            obj.DialogResult = true;
        }
    }
}
