/*
 * Hosts the price limit list view and binds it to a new UcPriceLimitVM as its data context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcPriceLimit.xaml 的交互逻辑
    /// </summary>
    public partial class UcPriceLimit : UserControl
    {
        public UcPriceLimit()
        {
            InitializeComponent();
            this.DataContext = new UcPriceLimitVM();
        }
    }
}
