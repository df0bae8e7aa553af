/*
 * Code-behind that loads the account-to-product query view and binds it to a new
 * UcQueryProductByAccountVM.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcQueryProductByAccount.xaml 的交互逻辑
    /// </summary>
    public partial class UcQueryProductByAccount : UserControl
    {
        public UcQueryProductByAccount()
        {
            InitializeComponent();
            DataContext = new UcQueryProductByAccountVM();
        }
    }
}
