/*
 * Hosts the IPO applying grid and binds it to a view model created for that grid.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcIPOApplying.xaml 的交互逻辑
    /// </summary>
    public partial class UcIPOApplying : UserControl
    {
        public UcIPOApplying()
        {
            InitializeComponent();
            this.DataContext = new UcIPOApplyingViewModel(this.datagrid);
        }
    }
}
