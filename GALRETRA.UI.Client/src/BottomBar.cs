/*
 * Builds the bottom bar's view model, ties it to the current window and this control, then makes
 * it the control's data context.
 */
using GALRETRA.UI.CSS;
using System.Windows.Controls;
namespace GALRETRA.UI.Client
{
    /// <summary>
    /// BottomBar.xaml 的交互逻辑
    /// </summary>
    public partial class BottomBar : UserControl
    {
        public BottomBar()
        {
            InitializeComponent();

            var viewModel = new BottomBarViewModel();
            viewModel.SetOwner(WindowsManager.Instance.CurrentWindow, this);
            DataContext = viewModel;
        }
    }
}
