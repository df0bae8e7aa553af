/*
 * Shows a modal dialog that edits a copy of the auto-cancel settings. The cancel handler closes
 * the dialog with false. The save handler closes it with true only when AutoCancelManager reports
 * a successful save; otherwise the dialog stays open. Cancelling never touches the manager's own
 * config object.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// AutoCancelConfigView.xaml 的交互逻辑
    /// </summary>
    public partial class AutoCancelConfigView : GALRETRA.UI.CSS.WindowBase
    {
        readonly AutoCancelConfigViewModel vm;
        public AutoCancelConfigView()
        {
            InitializeComponent();
            this.DataContext = vm = new AutoCancelConfigViewModel();
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and the result is discarded.
        /// </summary>
        public static void Show()
        {
            new AutoCancelConfigView().ShowDialog();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Leaving DialogResult unset when Save returns false keeps the window open for
            // correction.
            if (AutoCancelManager.Instance.Save(vm.AutoCancelConfig))
            {
                this.DialogResult = true;
            }
        }
    }
}
