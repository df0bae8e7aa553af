/*
 * Loads the XAML and passes its datagrid element to a new UcEXStockExtendViewModel used as the
 * data context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public partial class UcEXStockExtend : UserControl
    {
        public UcEXStockExtend()
        {
            InitializeComponent();
            this.DataContext = new UcEXStockExtendViewModel(datagrid);
        }
    }
}
