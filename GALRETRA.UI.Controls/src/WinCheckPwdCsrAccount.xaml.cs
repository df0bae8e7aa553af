/*
 * Code-behind for a password prompt dialog bound to WinCheckPwdCsrAccountVM. OK closes the dialog
 * with a true result only when the entered password is not blank, and Cancel always closes it with
 * false.
 */
using System.Windows;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinCheckPwdCsrAccount.xaml 的交互逻辑
    /// </summary>
    public partial class WinCheckPwdCsrAccount:WindowBase
    {
        private readonly WinCheckPwdCsrAccountVM vm;
        public WinCheckPwdCsrAccount()
        {
            InitializeComponent();
            vm = new WinCheckPwdCsrAccountVM();
            DataContext = vm;
        }
        /// <summary>
        /// 确定操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // A password made only of whitespace counts as empty. In that case the dialog stays
            // open and shows a toast instead.
            if (!string.IsNullOrWhiteSpace(vm.AccountPass))
            {
                DialogResult = true;
                this.Close();
            }
            else
            {
                Toast.Show("[密码]不能为空");
            }
        }
        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel skips any check and reports false to the code that opened the dialog.
            DialogResult = false;
            this.Close();
        }
    }
}
