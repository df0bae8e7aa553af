/*
 * Loads the control's XAML and binds it to a new OrderMonitorViewModel, whose constructor starts
 * the refresh loop.
 */
namespace GALRETRA.UI.Controls
{
    using System.Windows.Controls;

    public partial class OrderMonitor : UserControl
    {
        #region Constructors

        public OrderMonitor()
        {
            InitializeComponent();
            DataContext = new OrderMonitorViewModel();
        }

        #endregion Constructors
    }
}
