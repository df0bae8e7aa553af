/*
 * Editor window for a risk rule that uses view model J and works on the given rule in the given
 * editor mode.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;


namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_J.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_J : WindowBase
    {
        private readonly WinJRiskTypeVM vm;
        public WinRiskType_J(RskRule rskRule,RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

            // The view model is given the window itself, along with the rule and the mode.
            vm = new WinJRiskTypeVM(rskRule, this, rskRuleEditorType);

            this.DataContext = vm;
        }
        
    }
}
