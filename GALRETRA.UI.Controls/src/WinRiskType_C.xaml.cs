/*
 * Window code-behind that loads its XAML, then builds a WinCRiskTypeVM from the rule being edited,
 * this window and the editor mode, and binds the window to it through DataContext.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_C.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_C : WindowBase
    {
        private readonly WinCRiskTypeVM vm;

        public WinRiskType_C(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

            this.vm = new WinCRiskTypeVM(rskRule, this, rskRuleEditorType);

            this.DataContext = this.vm;
        }
    }
}
