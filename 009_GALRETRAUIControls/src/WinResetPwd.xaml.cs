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
            win.ShowDialog();
            // Returns whatever the view model holds when the dialog closes, even when it was
            // cancelled; callers treat an empty string as "no change".
            return win.vm.NewPassword;
        }
    }
}
