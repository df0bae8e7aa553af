using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_I.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_I : WindowBase
    {
        private readonly WinIRiskTypeVM vm;

        public WinRiskType_I(RskRule rskRule,RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

            // The view model is given the window itself, along with the rule and the mode.
            vm = new WinIRiskTypeVM(rskRule, this, rskRuleEditorType);

            this.DataContext = vm;
        }

        
    }
}
