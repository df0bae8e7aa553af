/*
 * Confirmation window: one button closes it with DialogResult true and the other with false, which
 * is what the caller's ShowDialog returns.
 */
using GALRETRA.UI.CSS;
using System.CodeDom.Compiler;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// OrderMessageView.xaml 的交互逻辑
    /// </summary>
    public partial class OrderMessageView : WindowBase
    {
        public OrderMessageView()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
