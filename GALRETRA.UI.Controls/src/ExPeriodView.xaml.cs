/*
 * Code-behind for a user control that loads its markup and binds it to a new ExPeriodViewModel.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ExPeriodView.xaml 的交互逻辑
    /// </summary>
    public partial class ExPeriodView : UserControl
    {
        public ExPeriodView()
        {
            InitializeComponent();
            this.DataContext = new ExPeriodViewModel();
        }
    }
}
