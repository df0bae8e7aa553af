/*
 * Window whose code-behind handles two buttons: the first constructs a DoSignature instance, and
 * the second closes the window; no DataContext is set here.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.Plugin.Appoint.Signature;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// AppointContractView.xaml 的交互逻辑
    /// </summary>
    public partial class AppointContractView : Window
    {
        public AppointContractView()
        {
            InitializeComponent();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DoSignature signature = new DoSignature();
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
