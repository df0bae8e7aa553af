/*
 * Code-behind for a rule window. After InitializeComponent builds the XAML, it creates a
 * WinAFRiskTypeVM for the given rule and editor type, passing itself as the window, keeps it in a
 * field and sets it as DataContext.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// WinRiskType_AF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_AF : WindowBase
    {
        readonly WinAFRiskTypeVM vm;
        public WinRiskType_AF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            vm = new WinAFRiskTypeVM(rskRule, this, rskRuleEditorType);
            DataContext = vm;
        }
    }
}
