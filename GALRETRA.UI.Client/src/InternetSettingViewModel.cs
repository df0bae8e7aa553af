/*
 * Backs the network settings dialog: formats this machine's site information for copying to the
 * clipboard and checks that both a trading address and a market address are selected.
 */
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;

// ReSharper disable once CheckNamespace
namespace GALRETRA.UI.Client
{
    public class InternetSettingViewModel : NotifyPropertyChanged
    {
        private int tabSelectedIndex;

        public InternetSettingViewModel()
        {
            CopyCommand = new RelayCommand(DoCopyCommand);
        }

        public RelayCommand CopyCommand { get; set; }

        public string NetInfo
        {
            get
            {
                // Rebuilt on every read from DataCoach.SiteInfo, with one CRLF-separated line per
                // field.
                return $"IP:[{DataCoach.SiteInfo.Ip}]\r\nMac:[{DataCoach.SiteInfo.Mac}]\r\nDisk:[{DataCoach.SiteInfo.Disk}]\r\nCPU:[{DataCoach.SiteInfo.Cpu}]\r\nPCN:[{DataCoach.SiteInfo.Pcn}]\r\nPI:[{DataCoach.SiteInfo.Pi}]\r\nVOL:[{DataCoach.SiteInfo.Vol}]";
            }
        }

        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set { base.Set(() => TabSelectedIndex, ref tabSelectedIndex, value); }
        }

        internal bool CheckNetSetting()
        {
            // Each failed check shows a toast, switches to the first tab and returns false; the
            // trading check runs first, so only one message appears at a time.
            if (!WebSettingManager.Instance.LoginWebSettings.Contains(i => i.IsSelected))
            {
                Toast.Show("请选择[交易地址]");
                TabSelectedIndex = 0;
                return false;
            }

            if (!WebSettingManager.Instance.MarketWebSettings.Contains(i => i.IsSelected))
            {
                Toast.Show("请选择[行情地址]");
                TabSelectedIndex = 0;
                return false;
            }

            return true;
        }

        private void DoCopyCommand()
        {
            Clipboard.SetDataObject(NetInfo);
            Toast.Show("已复制到剪切板");
        }
    }
}
