/*
 * Code-behind for a WPF user control; the constructor only builds the elements and bindings
 * declared in XAML.
 */
using GALRETRA.UI.CSS;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 期权委托
    /// OptionOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class OptionOrderView : UserControl
    {
        public OptionOrderView()
        {
            InitializeComponent();
        }
    }
}
