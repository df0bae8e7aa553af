/*
 * Code-behind for the trading-day control: loads its XAML and binds it to a new UCTradeDateVM.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeDate.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeDate : UserControl
    {
        public UCTradeDate()
        {
            InitializeComponent();
            this.DataContext = new UCTradeDateVM();
        }
    }
}
