    /*
     * Hosts the high-frequency strategy list, creating its own view model as DataContext so each
     * instance has separate state and event subscriptions.
     */
    using System.Windows;
    using System.Windows.Controls;

    namespace GALRETRA.UI.Controls
    {
        /// <summary>
        /// HighFrequencyView.xaml 的交互逻辑
        /// </summary>
        public partial class HighFrequencyView : UserControl
        {
            public HighFrequencyView()
            {
                InitializeComponent();
                this.DataContext = new HighFrequencyViewModel();
            }
        }
    }
