/*
 * Code-behind for a WPF user control whose content and bindings are declared entirely in its XAML.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 组合限仓视图
    /// LimitPositionView.xaml 的交互逻辑
    /// </summary>
    public partial class LimitPositionView : UserControl
    {
        public LimitPositionView()
        {
            InitializeComponent();
        }
    }
}
