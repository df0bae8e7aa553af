using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Client.Views
{
    /// <summary>
    /// UserConfigView.xaml 的交互逻辑: edits the user configuration in place; UserConfigVM saves
    /// every change.
    /// </summary>
    public partial class UserConfigView : WindowBase
    {
        public UserConfigView()
        {
            InitializeComponent();
            DataContext = DataCoach.Instance.GetUserConfig();
        }
    }
}
