/*
 * Code-behind for the basket order window. Its view model receives the window itself so its
 * commands can close it.
 */
using GALRETRA.APPOINT.Proto;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using Prism.Commands;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// BasketOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class BasketOrderView : WindowBase
    {
        public BasketOrderView()
        {
            InitializeComponent();
            this.DataContext = new BasketOrderViewModel(this);
        }
    }
}
