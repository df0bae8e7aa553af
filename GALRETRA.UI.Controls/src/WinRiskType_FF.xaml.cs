/*
 * Window code-behind that builds its XAML, then sets as DataContext a new WinFFRiskTypeVM for the
 * given rule and editor type, with itself as the window.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;

    /// <summary>
    /// WinRiskType_FF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_FF : WindowBase
    {
        public WinRiskType_FF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            DataContext = new WinFFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
