/*
 * Code-behind that loads the control's markup and binds it to a new FileOrderViewModel, which
 * holds no members.
 */
using System.Windows.Controls;
using GALRETRA.UI.Framework.DataStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// FileOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class FileOrderView : UserControl
    {
        public FileOrderView()
        {
            InitializeComponent();
            DataContext = new FileOrderViewModel();
        }
    }

    public class FileOrderViewModel
    {

    }
}
