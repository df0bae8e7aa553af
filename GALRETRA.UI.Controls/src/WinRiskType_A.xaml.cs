/*
 * Hosts the type-A risk rule editor window, binding a WinARiskTypeVM built from the rule, this
 * window and the editor mode.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_A.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_A : WindowBase
    {
        private readonly WinARiskTypeVM vm;
        public WinRiskType_A(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            vm = new WinARiskTypeVM(rskRule, this, rskRuleEditorType);
            DataContext = vm;
        }
    }
}
