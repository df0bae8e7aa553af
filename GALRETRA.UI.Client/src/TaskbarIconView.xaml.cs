using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// TaskbarIconView.xaml 的交互逻辑: the popup of the tray icon.
    /// </summary>
    public partial class TaskbarIconView : UserControl
    {
        public TaskbarIconView()
        {
            InitializeComponent();
        }

        private void Show_Click(object sender, RoutedEventArgs e)
        {
            ClosePopup();
            var window = Application.Current.MainWindow;
            if (window == null)
            {
                return;
            }
            if (window.WindowState == WindowState.Minimized)
            {
                window.WindowState = WindowState.Normal;
            }
            window.Show();
            window.Activate();
        }

        /// <summary>
        /// Closes the main window, so the main window's own exit question is asked.
        /// </summary>
        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            ClosePopup();
            Application.Current.MainWindow?.Close();
        }

        private void ClosePopup()
        {
            if (Parent is Popup popup)
            {
                popup.IsOpen = false;
            }
        }
    }
}
