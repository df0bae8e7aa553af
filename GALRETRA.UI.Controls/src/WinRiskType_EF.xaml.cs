/*
 * Window code-behind that builds its XAML, then sets as DataContext a new WinEFRiskTypeVM for the
 * given rule and editor type, with itself as the window.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;

    /// <summary>
    /// WinRiskType_EF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_EF : WindowBase
    {
        public WinRiskType_EF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            DataContext = new WinEFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
