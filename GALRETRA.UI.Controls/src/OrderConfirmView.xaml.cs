/*
 * Modal confirmation window that hosts any content object and records the user's choice. Result
 * becomes true only when the confirm button closes it; cancelling or any other close leaves it
 * false.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// OrderConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class OrderConfirmView : WindowBase
    {
        /// <summary>
        /// Each change of ContentView copies the new value into the content host cc.
        /// </summary>
        public static readonly DependencyProperty ContentViewProperty = DependencyProperty.Register("ContentView", typeof(object), typeof(OrderConfirmView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Journal | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
             (x, y) => (x as OrderConfirmView).SetContent(), null));

        public OrderConfirmView()
        {
            InitializeComponent();
            Result = false;
        }

        public object ContentView
        {
            get
            {
                return GetValue(ContentViewProperty);
            }
            set
            {
                SetValue(ContentViewProperty, value);
            }
        }

        public bool Result { get; set; }

        private void BtSure_Click(object sender, RoutedEventArgs e)
        {
            Result = true;
            Close();
        }

        private void BtCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SetContent()
        {
            cc.Content = ContentView;
        }
    }

}
