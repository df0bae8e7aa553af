/*
 * Hosts the option balance history grid and, after the XAML loads, sets its data context to a view
 * model bound to that grid.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHistoryOptionBalance.xaml 的交互逻辑
    /// </summary>
    public partial class UcHistoryOptionBalance : UserControl
    {
        public UcHistoryOptionBalance()
        {
            InitializeComponent();
            this.DataContext = new UcHistoryOptionBalanceVM(this.history_option_balance);
        }
    }
}
