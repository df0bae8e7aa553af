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
    /// WinRiskType_HF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_HF : WindowBase
    {
        public WinRiskType_HF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            // Runs after InitializeComponent, overriding any XAML DataContext; the view model type
            // is reached through the Control qualifier.
            DataContext = new Control.WinHFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
