/*
 * Window code-behind that builds its XAML, then sets as DataContext a new WinIFRiskTypeVM for the
 * given rule and editor type, with itself as the window.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;

    /// <summary>
    /// WinRiskType_IF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_IF : WindowBase
    {
        public WinRiskType_IF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            DataContext = new WinIFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
