/*
 * Editor window for a risk rule that uses view model S and works on the given rule in the given
 * editor mode.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_S.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_S : WindowBase
    {
        private readonly WinSRiskTypeVM vm;

        public WinRiskType_S(RskRule rskRule,RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

            // The view model is given the window itself, along with the rule and the mode.
            vm = new WinSRiskTypeVM(rskRule, this, rskRuleEditorType);

            this.DataContext = vm;
        }
    }
}
