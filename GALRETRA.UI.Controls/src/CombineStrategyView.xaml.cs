/*
 * Code-behind for a WPF user control; its layout and any bindings come from the XAML that
 * InitializeComponent loads.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CombineStrategyView.xaml 的交互逻辑
    /// </summary>
    public partial class CombineStrategyView : UserControl
    {
        public CombineStrategyView()
        {
            InitializeComponent();
        }
    }
}
