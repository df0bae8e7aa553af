/*
 * Dialog for entering a function menu. OK sets a true DialogResult only when menu code, name and
 * sort code are non-blank, a menu type is chosen, and both numbers pass IsFourDigitInt. Otherwise
 * the dialog stays open and shows a toast for a bad number or a message box for missing fields.
 * Cancel sets false and closes.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddFunctionMenu.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddFunctionMenu : WindowBase
    {
        public WinAddFunctionMenu()
        {
            InitializeComponent();
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(tbMenuCode.Text) && !string.IsNullOrWhiteSpace(tbMenuName.Text) && cbMenuType.SelectedIndex >= 0 && !string.IsNullOrWhiteSpace(tbSortCode.Text))
            {
                // The blank check comes first, so the number check only runs on filled fields.
                if (tbMenuCode.Text.IsFourDigitInt() && tbSortCode.Text.IsFourDigitInt())
                {
                    DialogResult = true;
                    return;
                }
                else
                {
                    Toast.Show("请输入正确的[4-5位整数]");
                    return;
                }
            }
            MessageBoxEx.Show("请将[功能菜单]填写完整");
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
