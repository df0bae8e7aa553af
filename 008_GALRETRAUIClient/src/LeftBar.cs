using System.Windows.Controls;
namespace GALRETRA.UI.Client
{
    /// <summary>
    /// LeftBar.xaml 的交互逻辑
    /// </summary>
    public partial class LeftBar : UserControl
    {
        public LeftBar()
        {
            // Has no code-behind logic beyond loading its XAML.
            InitializeComponent();
        }
    }
}
