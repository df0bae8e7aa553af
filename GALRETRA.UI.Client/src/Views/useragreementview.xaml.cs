/*
 * Asks the user to accept the service agreement and records the answer. The agree button stays
 * disabled until the text is scrolled to the bottom. Closing the dialog without agreeing asks
 * whether to exit, and answering No keeps the dialog open.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Windows.Controls;
using System.ComponentModel;
using System.Linq;

namespace GALRETRA.UI.Client.Views
{
    /// <summary>
    /// UserAgreementView.xaml 的交互逻辑
    /// </summary>
    public partial class UserAgreementView : WindowBase
    {
        public UserAgreementView()
        {
            InitializeComponent();
            this.Closing += UserAgreementView_Closing;
        }

        public string MD5 => this.Agreement.MD5;

        /// <summary>
        /// Returns true without asking unless the environment is TEST and the user type is Trade.
        /// It also returns true if the user already agreed to text with the same hash. Otherwise it
        /// shows the dialog and saves the answer and the hash to the durable SQLite store. A saved
        /// refusal leaves Agreement false, so the next call asks again.
        /// </summary>
        public static bool Show()
        {
            if (DataCoach.Instance.GetDataList<SysConfig>().FirstOrDefault().EnvType != EnvType.TEST || LoginInfo.UserType != UserType.Trade)
            {
                return true;
            }

            var ua = new UserAgreementView();
            var config = DataCoach.Instance.GetUserConfig();
            if (config.Agreement && config.AgreementMD5 == ua.MD5)
            {
                return true;
            }
            // ShowDialog returns a nullable bool, and only true counts as agreement.
            config.Agreement = ua.ShowDialog() == true;
            config.AgreementMD5 = ua.MD5;
            SqliteHelper.Instance(DBFileType.Durable).Update(config);
            return config.Agreement;
        }

        private void NoBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel leaves the dialog open, so the user can still agree.
            if (MessageBoxEx.Show("我不同意《KMAX极速交易系统高净值版服务协议》", "服务协议", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.OK)
                DialogResult = false;
        }

        private void OkBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The confirmation must be OK before DialogResult is set.
            if (MessageBoxEx.Show("我同意《KMAX极速交易系统高净值版服务协议》", "服务协议", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Asterisk)
                == System.Windows.MessageBoxResult.OK)
                DialogResult = true;
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var scroll = sender as ScrollViewer;
            if (scroll.VerticalOffset >= scroll.ScrollableHeight - 0)
            {
                // Once enabled, the button is not disabled again, even if the user scrolls back
                // up.
                this.OkBtn.IsEnabled = true;
            }
        }

        private void UserAgreementView_Closing(object sender, CancelEventArgs e)
        {
            // A close after agreeing goes through without prompting.
            if (DialogResult == true)
                return;

            if (MessageBoxEx.Show("是否退出KMAX", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
                DialogResult = false;
            else
                e.Cancel = true;
        }
    }
}
