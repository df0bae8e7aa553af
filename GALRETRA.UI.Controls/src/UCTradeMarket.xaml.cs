/*
 * Code-behind for the market list control: loads its XAML and binds it to a new UCTradeMarketVM.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeMarket.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeMarket : UserControl
    {
        public UCTradeMarket()
        {
            InitializeComponent();
            this.DataContext = new UCTradeMarketVM();
        }
    }
}
