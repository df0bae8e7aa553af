using System.Windows;
using GALRETRA.UI.Client.ViewModels;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Client.Views
{
    /// <summary>
    /// ModifyPassword.xaml 的交互逻辑
    /// </summary>
    public partial class ModifyPassword : WindowBase
    {
        /// <summary>
        /// Without canClose (the first login with the default password) the window has no close
        /// button.
        /// </summary>
        public ModifyPassword(bool canClose)
        {
            InitializeComponent();
            ClostBottonVisibility = canClose ? Visibility.Visible : Visibility.Collapsed;
            DataContext = new ModifyPasswordViewModel(this);
        }
    }
}
