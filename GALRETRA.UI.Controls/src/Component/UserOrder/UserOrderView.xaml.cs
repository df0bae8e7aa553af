/*
 * A window that exists as a single instance for the whole app. Closing only hides it, so
 * SingleShow can bring back the same window with its state kept.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls.Component.UserOrder
{
    /// <summary>
    ///  UserOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class UserOrderView : CSS.WindowBase
    {
        public UserOrderView()
        {
            InitializeComponent();
        }

        static readonly UserOrderView view = new UserOrderView();
        public static void SingleShow()
        {
            view.Show();
            view.Activate();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            this.Hide();
            // Cancelling the close keeps the static instance usable. Without it, calling Show
            // after a close would fail.
            e.Cancel = true;
        }

        /// <summary>
        /// Selects the ListBoxItem that contains the clicked border, so a click inside the item's
        /// template still selects the row.
        /// </summary>
        private void Border_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var listBoxItem = (sender as Border).FindParent<ListBoxItem>();
            if (listBoxItem != null)
                listBoxItem.IsSelected = true;
        }
    }
}
