/*
 * Code-behind for a stock list control: it builds its XAML tree and hooks Loaded, whose handler
 * does nothing, and it sets no DataContext of its own.
 */
using System.Windows;
using System.Windows.Controls;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// AppointStockView.xaml 的交互逻辑
    /// </summary>
    public partial class AppointStockView : UserControl
    {
        public AppointStockView()
        {
            InitializeComponent();
            this.Loaded += AppointStockView_Loaded;
        }

        private void AppointStockView_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
