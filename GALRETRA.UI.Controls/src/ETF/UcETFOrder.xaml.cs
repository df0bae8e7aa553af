/*
 * Code-behind for an ETF order control that creates its own view model as its binding source.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls.ETF
{
    /// <summary>
    /// UcETFOrder.xaml 的交互逻辑
    /// </summary>
    public partial class UcETFOrder : UserControl
    {
        public UcETFOrder()
        {
            // The view model is assigned before InitializeComponent, so the XAML bindings already
            // have a source when they are set up.
            this.DataContext = new UcETFOrderViewModel();
            this.InitializeComponent();
        }
    }
}
