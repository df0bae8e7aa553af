using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 用户管理
    /// </summary>
    public class UcCsrUser : UserControl
    {
        public UcCsrUser()
        {
            DataContext = new UcCsrUserVM();
        }
    }
}
