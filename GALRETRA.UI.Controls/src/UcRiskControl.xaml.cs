/*
 * Code-behind for a user control: after InitializeComponent loads the XAML, it sets a new
 * UcRiskControlVM as DataContext, so the control's bindings resolve against that view model.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcRiskControl.xaml 的交互逻辑
    /// </summary>
    public partial class UcRiskControl : UserControl
    {
        public UcRiskControl()
        {
            InitializeComponent();
            this.DataContext = new UcRiskControlVM();
        }
    }
}
