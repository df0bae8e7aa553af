/*
 * Hosts the appointment screen: it sets an AppointViewModel as DataContext, starts AppointCenter
 * when loaded, and switches the tb tab control when a tab header is clicked.
 */
using GALRETRA.UI.CSS;
using System.Windows.Controls;
using System.Windows;
using GALRETRA.Plugin.Appoint;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// AppointView.xaml 的交互逻辑
    /// </summary>
    public partial class AppointView : UserControl
    {
        public AppointView()
        {
            InitializeComponent();
            this.DataContext = new AppointViewModel();

            this.Loaded += AppointView_Loaded;
        }

        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree, and each time it calls
        /// Start again.
        /// </summary>
        private void AppointView_Loaded(object sender, RoutedEventArgs e)
        {
            AppointCenter.Instance.Start();
        }

        /// <summary>
        /// A header whose text is 篮子券 selects index 1 of tb and any other header selects index 0; a
        /// non-string Header is compared through its ToString.
        /// </summary>
        private void TabItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            TabItem header = sender as TabItem;
            if(header == null)
                return;

            if (header.Header.ToString() == "篮子券")
                tb.SelectedIndex = 1;
            else
                tb.SelectedIndex = 0;
        }
    }

}
