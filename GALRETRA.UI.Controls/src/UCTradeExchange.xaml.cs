/*
 * Code-behind for the exchange list control: loads its XAML and binds it to a new
 * UCTradeExchangeVM.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeExchange.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeExchange : UserControl
    {
        public UCTradeExchange()
        {
            InitializeComponent();
            this.DataContext = new UCTradeExchangeVM();
        }
    }
}
