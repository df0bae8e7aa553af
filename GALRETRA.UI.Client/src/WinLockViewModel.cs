/*
 * Backs the lock window: unlocking compares the typed password with the one stored at login, and
 * closing asks for confirmation before shutting the application down.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
namespace GALRETRA.UI.Client
{
    public class WinLockViewModel
    {
        public RelayCommand CloseCommand { get; set; }
        public string Password { get; set; } = string.Empty;
        /// <summary> 解锁命令 </summary>
        public RelayCommand<LockWindow> UnLockCommand { get; set; }
        /// <summary> 用户名 </summary>
        public string UserName { get; set; }
        public WinLockViewModel()
        {
            UnLockCommand = new RelayCommand<LockWindow>(DoUnLockCommand);
            CloseCommand = new RelayCommand(DoCloseCommand);
            // The user name is taken once, when the view model is built.
            UserName = $"{LoginInfo.UserName}";
        }
        private void DoCloseCommand()
        {
            // Declining leaves the lock window open.
            if (MessageBoxEx.Show($"是否退出[开源KMAX极速交易系统]?", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
            {
                Application.Current.Shutdown();
            }
        }
        private void DoUnLockCommand(LockWindow lockWindow)
        {
            // An empty password only shows a prompt and keeps the window locked.
            if (Password.IsEmpty())
            {
                Toast.Show("请输入[密码]解锁");
                return;
            }
            if (Password == LoginInfo.PassWord)
            {
                // IsUnLock is set before Close, so it is already true while the window closes.
                lockWindow.IsUnLock = true;
                lockWindow.Close();
            }
            else
            {
                Toast.Show("[密码]错误");
            }
        }
    }
}
