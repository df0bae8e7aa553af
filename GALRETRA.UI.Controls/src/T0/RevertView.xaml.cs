/*
 * Code-behind for the close-out dialog; it binds a RevertViewModel that holds this window so its
 * commands can close it.
 */
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls.T0
{
    /// <summary>
    /// RevertView.xaml 的交互逻辑
    /// </summary>
    public partial class RevertView : WindowBase
    {
        public RevertView()
        {
            InitializeComponent();
            DataContext = new RevertViewModel(this);
        }
    }
}
