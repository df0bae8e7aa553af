/*
 * Hosts the user-management view and gives it a freshly built UcCsrUserVM as its data context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 用户管理
    /// </summary>
    public partial class UcCsrUser : UserControl
    {
        public UcCsrUser()
        {
            InitializeComponent();
            DataContext = new UcCsrUserVM();
        }
    }
}
