/*
 * Shows a small always-on-top window placed near the top right of the working area, which the user
 * can drag anywhere by holding the left mouse button on it.
 */
using GALRETRA.UI.CSS;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// RiskBall.xaml 的交互逻辑
    /// </summary>
    public partial class RiskBall : Window
    {
        public RiskBall()
        {
            InitializeComponent();
            this.Top = 100;
            // Puts the left edge 100 units in from the right side of the primary screen's working
            // area, so on a 1920-wide working area Left becomes 1820.
            this.Left = (System.Windows.Forms.SystemInformation.WorkingArea.Width - 100);
            this.Topmost = true;
            this.Loaded += RiskBall_Loaded;
        }

        private void RiskBall_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove must be called while the left button is down, which this mouse-down handler
            // guarantees, and it returns once the button is released.
            this.DragMove();
        }
    }
}
