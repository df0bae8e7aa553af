using System.ComponentModel;
using System.Windows;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Client.Views
{
    /// <summary>
    /// InternetSetting.xaml 的交互逻辑: the login and market-data addresses of
    /// WebSettingManager; it closes only with one of each selected.
    /// </summary>
    public partial class InternetSetting : WindowBase
    {
        private readonly InternetSettingViewModel vm;

        public InternetSetting()
        {
            InitializeComponent();
            vm = new InternetSettingViewModel();
            DataContext = vm;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = !vm.CheckNetSetting();
            base.OnClosing(e);
        }

        private void Sure_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
