using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Client.Views
{
    /// <summary>
    /// WinSystemParam.xaml 的交互逻辑: edits a copy of the system settings; Save sends them to the
    /// server.
    /// </summary>
    public partial class WinSystemParam : WindowBase
    {
        private readonly SysConfig sysConfig = new SysConfig();

        public WinSystemParam(SysConfig sysConfig)
        {
            InitializeComponent();
            if (sysConfig != null)
            {
                this.sysConfig.AddRange(sysConfig);
            }
            DataContext = this.sysConfig;
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            HttpChannel.UploadSysConfig(sysConfig);
            DialogResult = true;
        }
    }
}
