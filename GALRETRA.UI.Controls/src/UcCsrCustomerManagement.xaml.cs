/*
 * Code-behind for a user control that builds its own UcCsrCustomerManagementVM on construction and
 * sets it as the data context for the XAML bindings.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcCsrCustomerManagement.xaml 的交互逻辑
    /// </summary>
    public partial class UcCsrCustomerManagement : UserControl
    {
        private readonly UcCsrCustomerManagementVM vm;
        public UcCsrCustomerManagement()
        {
            InitializeComponent();
            vm = new UcCsrCustomerManagementVM();
            this.DataContext = vm;
        }
    }
}
