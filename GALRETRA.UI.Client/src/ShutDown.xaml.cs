using System.Windows;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// ShutDown.xaml 的交互逻辑: shown after the system reset logged the user out. true exits the
    /// program, false restarts it through the Launcher.
    /// </summary>
    public partial class ShutDown : WindowBase
    {
        public ShutDown()
        {
            InitializeComponent();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void Restart_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
