/*
 * Loads the XAML and builds its UcOrderApprovalLogViewModel around the order_approval_log grid as
 * the data context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public partial class UcOrderApprovalLog : UserControl
    {
        public UcOrderApprovalLog()
        {
            InitializeComponent();
            this.DataContext = new UcOrderApprovalLogViewModel(order_approval_log);
        }
    }
}
