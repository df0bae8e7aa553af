using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Client.Views
{
    /// <summary>
    /// ReloginPassword.xaml 的交互逻辑: asks again for the password the server refused at re-login.
    /// </summary>
    public partial class ReloginPassword : WindowBase
    {
        public ReloginPassword(int userName)
        {
            InitializeComponent();
            UserName.Text = $"{userName}";
        }

        /// <summary>
        /// The password entered, or null when the window was closed without one.
        /// </summary>
        public static string Show(int userName)
        {
            var window = new ReloginPassword(userName);
            return window.ShowDialog() == true ? window.Password.Text : null;
        }

        private void Sure_Click(object sender, RoutedEventArgs e)
        {
            if (Password.Text.IsEmpty())
            {
                Toast.Show("请输入[密码]");
                return;
            }
            DialogResult = true;
        }
    }
}
