/*
 * Window code-behind that builds its view model from a risk rule and keeps a typed reference.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_IF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_IF : WindowBase
    {
        /// <summary>
        /// Holds the same instance assigned to DataContext, with its concrete type.
        /// </summary>
        private readonly WinIFRiskTypeVM vm;
        public WinRiskType_IF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();
            vm = new WinIFRiskTypeVM(rskRule, this, rskRuleEditorType);
            // Runs after InitializeComponent, so it overrides any DataContext set in XAML.
            DataContext = vm;
        }
    }
}
