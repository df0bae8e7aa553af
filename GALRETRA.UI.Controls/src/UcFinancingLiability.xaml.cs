/*
 * Builds the control's UI, then sets its DataContext to a UcFinancingLiabilityViewModel given the
 * datagrid, which exists only after InitializeComponent.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcFinancingLiability.xaml 的交互逻辑
    /// </summary>
    public partial class UcFinancingLiability : UserControl
    {
        public UcFinancingLiability()
        {
            InitializeComponent();

            this.DataContext = new UcFinancingLiabilityViewModel(datagrid);
        }
    }
}
