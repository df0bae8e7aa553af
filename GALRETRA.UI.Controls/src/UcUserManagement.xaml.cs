/*
 * Hosts the user management view and creates one UcUserManagementVM after the XAML loads. It keeps
 * that view model in a field and uses it as the data context.
 */
using System.Windows.Controls;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcUserManagement.xaml 的交互逻辑
    /// </summary>
    public partial class UcUserManagement : UserControl
    {
        private readonly UcUserManagementVM vm;

        public UcUserManagement()
        {
            InitializeComponent();
            vm = new UcUserManagementVM();
            DataContext = vm;
        }
    }
}
