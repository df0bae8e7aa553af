/*
 * Hosts the CSR product data view and gives it a new UcCsrProductDataVM as its data context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcCsrProductData.xaml 的交互逻辑
    /// </summary>
    public partial class UcCsrProductData : UserControl
    {
        public UcCsrProductData()
        {
            InitializeComponent();
            this.DataContext = new UcCsrProductDataVM();
        }
    }
}
