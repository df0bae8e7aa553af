/*
 * Modal confirmation window that lists the selected IPO entries and reports whether the user
 * confirmed. Show builds the window, runs it as a dialog and turns the result into a bool, and the
 * two button handlers set DialogResult.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// IPOSureView.xaml 的交互逻辑
    /// </summary>
    public partial class IPOSureView : CSS.WindowBase
    {
        public IPOSureView(List<CSS.SelectorItem<IPO>> selectedList)
        {
            InitializeComponent();
            IPOList = selectedList;
            // The window is its own binding source, so the XAML binds to IPOList directly.
            this.DataContext = this;
        }
        public List<CSS.SelectorItem<IPO>> IPOList { get; }

        public static bool Show(List<CSS.SelectorItem<IPO>> selectedList)
        {
            var dlg = new IPOSureView(selectedList);

            // A dialog closed without either button yields null, which becomes false.
            return dlg.ShowDialog().GetValueOrDefault();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it, and ShowDialog
            // returns this value.
            DialogResult = true;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
