/*
 * Code-behind for the basket control: after loading its XAML, it gives itself a new
 * AppointBasketViewModel as DataContext, so each instance has its own model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// AppointBasketView.xaml 的交互逻辑
    /// </summary>
    public partial class AppointBasketView : UserControl
    {
        public AppointBasketView()
        {
            InitializeComponent();
            this.DataContext = new AppointBasketViewModel();
        }
    }
}
