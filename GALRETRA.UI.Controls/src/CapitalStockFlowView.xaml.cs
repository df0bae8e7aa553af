/*
 * Builds the XAML-defined view and binds it to a CapitalStockFlowViewModel that is handed the
 * view's datagrid.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CapitalStockFlowView.xaml 的交互逻辑
    /// </summary>
    public partial class CapitalStockFlowView : System.Windows.Controls.UserControl
    {
        public CapitalStockFlowView()
        {
            InitializeComponent();

            // The grid must exist before it is passed to the view model, so InitializeComponent
            // runs first.
            DataContext = new CapitalStockFlowViewModel(datagrid);
        }
    }
}
