/*
 * Computes a hash of the agreement text that changes whenever the wording changes.
 */
using GALRETRA.UI.Utility;
using System.Linq;
using System.Windows.Controls;

namespace GALRETRA.UI.Client.Views
{
    /// <summary>
    /// UserAgreementDocument.xaml 的交互逻辑
    /// </summary>
    public partial class UserAgreementDocument : UserControl
    {
        public UserAgreementDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用服务协议文本做成的MD5
        /// 当协议内容更新时，MD5码随之变化
        /// </summary>
        public string MD5 => MD5Helper.GetCustomMD5(
            string.Join("|", panel.Children.Cast<TextBlock>().Select(i => i.Text).ToList()));
    }
}
