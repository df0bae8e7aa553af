/*
 * Loads the account connection control from its XAML and binds it to a new UcAccountConnViewModel.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 账号连接信息
    /// </summary>
    public partial class UcAccountConn : UserControl
    {
        public UcAccountConn()
        {
            InitializeComponent();
            this.DataContext = new UcAccountConnViewModel();
        }
    }
}
