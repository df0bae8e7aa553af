/*
 * Code-behind for the risk template control; it loads its XAML and uses a new UcRiskTemplateVM as
 * data context.
 */
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcRiskTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class UcRiskTemplate : UserControl
    {
        public UcRiskTemplate()
        {
            InitializeComponent();
            this.DataContext = new UcRiskTemplateVM();
        }
    }
}
