/*
 * Code-behind for a WPF user control; all its visuals and bindings are defined in the companion
 * XAML.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CombinedOptionPositionView.xaml 的交互逻辑
    /// </summary>
    public partial class CombinedOptionPositionView : UserControl
    {
        public CombinedOptionPositionView()
        {
            InitializeComponent();
        }
    }
}
