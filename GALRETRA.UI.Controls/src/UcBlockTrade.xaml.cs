/*
 * Loads the XAML layout and binds it to a new UcBlockTradeVM owned by this instance.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcBlockTrade.xaml 的交互逻辑
    /// </summary>
    public partial class UcBlockTrade : UserControl
    {
        public UcBlockTrade()
        {
            InitializeComponent();
            DataContext = new UcBlockTradeVM();
        }
    }
}
