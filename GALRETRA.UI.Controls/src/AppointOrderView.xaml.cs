/*
 * Hosts the single appointment order window and binds it to an AppointOrderViewModel that receives
 * this window so its commands can close it.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// AppointOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class AppointOrderView : WindowBase
    {
        public AppointOrderView()
        {
            InitializeComponent();

            this.DataContext = new AppointOrderViewModel(this);
        }
    }
}
