/*
 * Loads the futures fund grid's XAML. It sets no data context, so its bindings come from its host.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcAccFundsFuturesDataGrid.xaml 的交互逻辑
    /// </summary>
    public partial class UcAccFundsFuturesDataGrid : UserControl
    {
        public UcAccFundsFuturesDataGrid()
        {
            InitializeComponent();
        }
    }
}
