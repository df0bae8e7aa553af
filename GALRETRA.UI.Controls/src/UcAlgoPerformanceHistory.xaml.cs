/*
 * Loads the control's XAML and binds it to a new UcAlgoPerformanceHistoryViewModel that supplies
 * its data.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public partial class UcAlgoPerformanceHistory : UserControl
    {
        public UcAlgoPerformanceHistory()
        {
            InitializeComponent();
            DataContext = new UcAlgoPerformanceHistoryViewModel();
        }
    }
}
