/*
 * Code-behind for a product management control that loads its XAML and binds it to a new
 * UcProductManagementVM as its data context.
 */
using GALRETRA.UI.CSS;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Framework;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcProductManagement.xaml 的交互逻辑
    /// </summary>
    public partial class UcProductManagement : UserControl
    {
        public UcProductManagement()
        {
            InitializeComponent();
            this.DataContext = new UcProductManagementVM();
        }
    }
}
