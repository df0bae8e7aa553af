/*
 * Code-behind for a WPF user control that holds no logic of its own, only loading its XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CoveredSecuritiesFrozenReportView.xaml 的交互逻辑
    /// </summary>
    public partial class CoveredSecuritiesFrozenReportView : UserControl
    {
        public CoveredSecuritiesFrozenReportView()
        {
            InitializeComponent();
        }
    }
}
