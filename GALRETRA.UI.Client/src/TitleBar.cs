using GALRETRA.UI.CSS;
using System.Windows.Controls;
namespace GALRETRA.UI.Client
{
    /// <summary>
    /// TitleBar.xaml 的交互逻辑
    /// </summary>
    public partial class TitleBar : UserControl
    {
        public TitleBar()
        {
            InitializeComponent();

            // As in BottomBar: the view model gets the window and this control before it becomes
            // the DataContext, so its hotkeys are attached.
            var viewModel = new TitleBarViewModel();
            viewModel.SetOwner(WindowsManager.Instance.CurrentWindow, this);
            DataContext = viewModel;
        }
    }
}
