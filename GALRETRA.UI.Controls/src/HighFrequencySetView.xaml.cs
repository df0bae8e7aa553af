    /*
     * A modal dialog for entering a high-frequency strategy's settings. It creates its own view
     * model as DataContext. It closes with a true result only after that model's Sure check
     * passes, and closes with false on cancel.
     */
    using GALRETRA.UI.CSS;
    using System.Windows;
    using System.Windows.Controls;

    namespace GALRETRA.UI.Controls
    {
        /// <summary>
        /// HighFrequencySetView.xaml 的交互逻辑
        /// </summary>
        public partial class HighFrequencySetView : WindowBase
        {
            public HighFrequencySetView()
            {
                InitializeComponent();
                this.DataContext = new HighFrequencySetViewModel();
            }

            private void Sure_Click(object sender, RoutedEventArgs e)
            {
                // When Sure returns false, the dialog stays open so the user can correct the field
                // that Sure toasted about.
                if ((this.DataContext as HighFrequencySetViewModel).Sure())
                {
                    this.DialogResult = true;
                    this.Close();
                }
            }

            private void Cancel_Click(object sender, RoutedEventArgs e)
            {
                this.DialogResult = false;
                this.Close();
            }
        }
    }
