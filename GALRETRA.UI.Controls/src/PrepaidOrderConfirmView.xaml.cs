/*
 * Code-behind for the prepaid order confirmation control. It only loads the XAML layout and sets
 * no DataContext.
 */
namespace GALRETRA.UI.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// PrepaidOrderConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class PrepaidOrderConfirmView : UserControl
    {
        public PrepaidOrderConfirmView()
        {
            InitializeComponent();
        }
    }
}
