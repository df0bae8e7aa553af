/*
 * Code-behind for a rule editor window: it loads its markup, then binds to a WinBFRiskTypeVM built
 * from the rule, this window and the editor type.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;


namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinBFRiskTyle.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_BF : WindowBase
    {
        public WinRiskType_BF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            this.DataContext = new WinBFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }

    }
}
