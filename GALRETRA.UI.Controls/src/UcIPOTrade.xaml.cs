/*
 * Loads the XAML layout and binds it to a new UcIPOTradeVM owned by this instance.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcIPOTrade.xaml 的交互逻辑
    /// </summary>
    public partial class UcIPOTrade : UserControl
    {
        public UcIPOTrade()
        {
            InitializeComponent();
            DataContext = new UcIPOTradeVM();
        }
    }
}
