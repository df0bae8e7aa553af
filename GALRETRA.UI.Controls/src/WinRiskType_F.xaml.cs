/*
 * Window code-behind that loads its XAML and binds to a WinFRiskTypeVM created from the given
 * rule, the window itself and the editor mode.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_F.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_F : WindowBase
    {
        public WinRiskType_F(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

             this.DataContext = new WinFRiskTypeVM(rskRule, this, rskRuleEditorType);
        }

     
    }
}
