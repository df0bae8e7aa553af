/*
 * Window code-behind that builds its XAML first, then sets as DataContext a new WinGFRiskTypeVM
 * for the given rule and editor type, with itself as the window.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// WinRiskType_GF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_GF : WindowBase
    {
        public WinRiskType_GF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            DataContext = new WinGFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
