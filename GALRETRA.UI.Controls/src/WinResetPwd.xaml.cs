using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    public partial class WinResetPwd : WindowBase
    {
        private readonly WinResetPwdVM vm;

        public WinResetPwd()
        {
            InitializeComponent();

            vm = new WinResetPwdVM();

            DataContext = this.vm;
        }

        public static string Show()
        {
            WinResetPwd win = new WinResetPwd();
            bool? confirmed = win.ShowDialog();
            // Returns the view model's password only when the dialog was confirmed; otherwise an
            // empty string, which callers treat as "no change".
            return confirmed == true ? win.vm.NewPassword : string.Empty;
        }
    }
}
