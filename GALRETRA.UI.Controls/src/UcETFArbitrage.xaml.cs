/*
 * Code-behind for the ETF arbitrage view. It builds the view model around the TabControl and
 * routes data-grid double-clicks to view-model or basket commands. A double-click adds an ETF,
 * sets the security on the basket's simple order view model, or cancels an order, and a button
 * shows or hides the fund panel.
 */
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcETFArbitrage.xaml 的交互逻辑
    /// </summary>
    public partial class UcETFArbitrage : UserControl
    {
        private readonly UcETFArbitrageVM VM;

        public UcETFArbitrage()
        {
            InitializeComponent();
            VM = new UcETFArbitrageVM(TabControl);
            DataContext = VM;
        }

        //双击添加etf
        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // SelectedItem may be null when nothing is selected, and it is passed to the command
            // as is.
            var dg = sender as DataGrid;
            if (dg != null)
                VM.DobuleClickAddETFCommand.Execute(dg.SelectedItem);
        }

        //双击填入下单证券
        private void DataGrid_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var dg = sender as DataGrid;
            // Only double-clicks that land inside a row act, so clicks on headers or empty space
            // are ignored. The grid's DataContext must be an ArbBasket, and its selected item must
            // be an ArbBasketItem.
            if (dg != null && ((System.Windows.UIElement)e.OriginalSource).FindParent<DataGridRow>() != null)
            {
                ((ArbBasket)dg.DataContext).SimpleOrderViewModel.Stock = ((ArbBasketItem)dg.SelectedItem).Stock;
            }
        }

        private void DataGrid_TCO_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var dg = sender as DataGrid;
            // Applies the same row check, then hands the selected item to the basket's
            // cancel-order command.
            if (dg != null && ((System.Windows.UIElement)e.OriginalSource).FindParent<DataGridRow>() != null)
            {
                ((ArbBasket)dg.DataContext).DoubleCancelOrderCommand.Execute(dg.SelectedItem);
            }
        }

        //左右大小
        private void ExpanderBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Any state other than Visible, Hidden included, switches the panel to Visible.
            if (etf_arbitrage_fund.Visibility == System.Windows.Visibility.Visible)
            {
                etf_arbitrage_fund.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                etf_arbitrage_fund.Visibility = System.Windows.Visibility.Visible;
            }
        }
    }
}
