/*
 * Code-behind for a user control that only loads its XAML and sets no DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// HisAppointView.xaml 的交互逻辑
    /// </summary>
    public partial class HisAppointView : UserControl
    {
        public HisAppointView()
        {
            InitializeComponent();
        }
    }
}
