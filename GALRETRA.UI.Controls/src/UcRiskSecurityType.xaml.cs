/*
 * Code-behind that loads the XAML and assigns a new UcRiskSecurityTypeVM as DataContext, so each
 * instance of the control gets its own view model.
 */
using NPOI.SS.Formula.Functions;
using NPOI.Util;
using Swifter.Json;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcRiskSecurityType.xaml 的交互逻辑
    /// </summary>
    public partial class UcRiskSecurityType : UserControl 
    {
        public UcRiskSecurityType()
        {
            InitializeComponent();
            this.DataContext = new UcRiskSecurityTypeVM();
        }

  
    }
}
