/*
 * Collects a password change in a modal dialog. WinModifyPwd keeps its own WinModifyPwdVM as
 * DataContext so that Show can read the typed values after ShowDialog returns. The view model's
 * command checks that the new and confirmation passwords are filled in and equal. Only then does
 * it set DialogResult to true, which closes the window. Any other way of closing makes Show return
 * two empty strings.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinModifyPwd.xaml 的交互逻辑
    /// </summary>
    public partial class WinModifyPwd : WindowBase
    {
        private readonly WinModifyPwdVM vm;
        public WinModifyPwd()
        {
            InitializeComponent();
            vm = new WinModifyPwdVM();
            this.DataContext = vm;
        }

        /// <summary>
        /// Blocks until the dialog closes, then returns the old and new password as (Item1, Item2)
        /// straight from the view model, or two empty strings (no change) if the dialog was not
        /// confirmed.
        /// </summary>
        public static new Tuple<String,String> Show()
        {
            WinModifyPwd win = new WinModifyPwd();
            if (win.ShowDialog() != true)
                return Tuple.Create(String.Empty, String.Empty);
            return Tuple.Create(win.vm.OldPassword, win.vm.NewPassword);
        }
    }

    public class WinModifyPwdVM : BaseViewModel
    {
        /// <summary>
        /// The fields start empty rather than null, so the checks and the returned tuple get
        /// strings even if the user never types anything.
        /// </summary>
        private String oldPassword = String.Empty;
        private String newPassword = String.Empty;
        private String surePassword = String.Empty;

        public String OldPassword
        {
            get { return oldPassword; }
            set { Set(() => OldPassword, ref oldPassword, value); }
        }

        public RelayCommand<System.Windows.Window> ModifyPasswordCommand { get; set; }

        public String NewPassword
        {
            get { return newPassword; }
            set { Set(() => NewPassword, ref newPassword, value); }
        }

        public String SurePassword
        {
            get { return surePassword; }
            set { Set(() => SurePassword, ref surePassword, value); }
        }

        public WinModifyPwdVM()
        {
            ModifyPasswordCommand = new RelayCommand<System.Windows.Window>(DoModifyPassword);
        }

        /// <summary>
        /// Only the new and confirmation fields are checked. OldPassword goes back to Show as
        /// typed, even if it is empty.
        /// </summary>
        private void DoModifyPassword(System.Windows.Window obj)
        {
            if (NewPassword.IsEmpty())
            {
                Toast.Show("[新密码]不能为空");
                return;
            }
            else if (SurePassword.IsEmpty())
            {
                Toast.Show("[确认密码]不能为空");
                return;
            }
            else if(NewPassword!=SurePassword)
            {
                Toast.Show("[新密码]与[确认密码]不相同");
                return;
            }

            obj.DialogResult = true;
        }
    }
}
