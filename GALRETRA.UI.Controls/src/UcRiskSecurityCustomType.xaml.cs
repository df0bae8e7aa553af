/*
 * Code-behind that loads the control's XAML and then binds it to a fresh
 * UcRiskSecurityCustomTypeVM by setting DataContext once InitializeComponent has run.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;


namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcRiskSecurityCustomType.xaml 的交互逻辑
    /// </summary>
    public partial class UcRiskSecurityCustomType : UserControl
    {
        public UcRiskSecurityCustomType()
        {
            InitializeComponent();
            this.DataContext = new UcRiskSecurityCustomTypeVM();
        }
    }
}
