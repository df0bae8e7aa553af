/*
 * Code-behind for a WPF user control whose constructor only builds its XAML-declared elements.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// OptionBidAskView.xaml 的交互逻辑
    /// </summary>
    public partial class OptionBidAskView : UserControl
    {
        public OptionBidAskView()
        {
            InitializeComponent();
        }
    }
}
