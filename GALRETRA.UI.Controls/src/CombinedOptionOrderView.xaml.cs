/*
 * Code-behind for a WPF user control whose constructor only loads the content and bindings
 * declared in its XAML.
 */
using GALRETRA.UI.CSS;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CombinedOptionOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class CombinedOptionOrderView : UserControl
    {
        public CombinedOptionOrderView()
        {
            InitializeComponent();
        }
    }
}
