/*
 * Code-behind for a user control that loads its markup and binds it to a new stock order view
 * model.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// APStockOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class APStockOrderView : UserControl
    {
        public APStockOrderView()
        {
            InitializeComponent();
            this.DataContext = new APStockOrderViewModel();
        }
    }
}
