/*
 * Loads the process status control from its XAML and binds it to a new UcProcessStatusViewModel.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcProcessStatus.xaml 的交互逻辑
    /// </summary>
    public partial class UcProcessStatus : UserControl
    {
        public UcProcessStatus()
        {
            InitializeComponent();
            this.DataContext = new UcProcessStatusViewModel();
        }
    }
}
