/*
 * Hosts the product management view and binds it to a new UcProductManagementVM as its data
 * context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ProductManageHNW.xaml 的交互逻辑
    /// </summary>
    public partial class ProductManageHNW : UserControl
    {
        public ProductManageHNW()
        {
            InitializeComponent();
            this.DataContext = new UcProductManagementVM();
        }
    }
}
