/*
 * Window code-behind that builds its XAML, then sets as DataContext a new WinJFRiskTypeVM for the
 * rule and editor type, with itself as the window.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;

    /// <summary>
    /// WinRiskType_JF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_JF : WindowBase
    {
        public WinRiskType_JF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            DataContext = new WinJFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
