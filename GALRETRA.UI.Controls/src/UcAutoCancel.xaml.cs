/*
 * Code-behind for the auto-cancel control: binds the view to the shared view-model instance and
 * selects the enclosing list box item when an element inside it is pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcAutoCancel.xaml 的交互逻辑
    /// </summary>
    public partial class UcAutoCancel : UserControl
    {
        public UcAutoCancel()
        {
            InitializeComponent();
            DataContext = UcAutoCancelViewModel.Instance;
        }

        /// <summary>
        /// Preview events tunnel down before child controls handle the press, so the item is
        /// selected even when a child consumes the click.
        /// </summary>
        private void Border_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var ctrl = sender as FrameworkElement;
            if (ctrl != null)
            {
                ctrl.FindParent<ListBoxItem>().IsSelected = true;
            }
        }
    }
}
