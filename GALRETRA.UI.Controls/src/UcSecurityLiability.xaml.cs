/*
 * Builds the view and gives its datagrid to a new UcSecurityLiabilityViewModel set as DataContext,
 * so the grid's contents come from that view model.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcSecurityLiability.xaml 的交互逻辑
    /// </summary>
    public partial class UcSecurityLiability : UserControl
    {
        public UcSecurityLiability()
        {
            InitializeComponent();
            DataContext = new UcSecurityLiabilityViewModel(datagrid);
        }
    }
}
