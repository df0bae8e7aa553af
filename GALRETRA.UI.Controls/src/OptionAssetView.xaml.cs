/*
 * Code-behind for a WPF user control; the constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// OptionAssetView.xaml 的交互逻辑
    /// </summary>
    public partial class OptionAssetView : UserControl
    {
        public OptionAssetView()
        {
            InitializeComponent();
        }
    }
}
