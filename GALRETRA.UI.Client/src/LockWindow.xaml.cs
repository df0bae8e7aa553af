using System.ComponentModel;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// LockWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LockWindow : WindowBase
    {
        public LockWindow()
        {
            InitializeComponent();
            DataContext = new WinLockViewModel();
        }

        /// <summary>
        /// Set by WinLockViewModel once the password matched; until then the window does not close.
        /// </summary>
        public bool IsUnLock { get; set; }

        /// <summary>
        /// Locks the program: a modal window over all others until it is unlocked.
        /// </summary>
        public static new void Show()
        {
            new LockWindow().ShowDialog();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = !IsUnLock;
            base.OnClosing(e);
        }
    }
}
