/*
 * Window code-behind whose only logic is handing a risk rule to its view model.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_GF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_GF : WindowBase
    {
        public WinRiskType_GF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides any DataContext set in XAML.
            DataContext = new WinGFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
