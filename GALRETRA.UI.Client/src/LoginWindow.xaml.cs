/*
 * Login window; after the XAML loads, its view model gets the window and the start arguments.
 */
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// LoginWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LoginWindow : WindowBase
    {
        public LoginWindow(Models.Lancher lancher)
        {
            InitializeComponent();
            DataContext = new LoginVM(this, lancher);
        }
    }
}
