/*
 * Code-behind for a WPF user control; InitializeComponent builds the element tree declared in its
 * XAML.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CoveredSecuritiesView.xaml 的交互逻辑
    /// </summary>
    public partial class CoveredSecuritiesView : UserControl
    {
        public CoveredSecuritiesView()
        {
            InitializeComponent();
        }
    }
}
