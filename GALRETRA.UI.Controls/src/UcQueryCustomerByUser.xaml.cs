/*
 * Code-behind that loads the user-to-customer query view and binds it to a new
 * UcQueryCustomerByUserVM.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcQueryCustomerByUser.xaml 的交互逻辑
    /// </summary>
    public partial class UcQueryCustomerByUser : UserControl
    {
        public UcQueryCustomerByUser()
        {
            InitializeComponent();
            DataContext = new UcQueryCustomerByUserVM();
        }
    }
}
