/*
 * Code-behind for a WPF user control that loads its XAML, then binds itself to a new view model.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// OptionDeliveryView.xaml 的交互逻辑
    /// </summary>
    public partial class OptionDeliveryView : UserControl
    {
        public OptionDeliveryView()
        {
            InitializeComponent();

            ///将数据源细分到各个控件的VM
            this.DataContext = new ViewModel.OptionDeliveryViewModel();
        }
    }
}
