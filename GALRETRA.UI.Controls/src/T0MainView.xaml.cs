/*
 * Code-behind that builds the view from XAML and gives each instance its own new T0MainViewModel
 * as DataContext.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// T0MainView.xaml 的交互逻辑
    /// </summary>
    public partial class T0MainView : UserControl
    {
        public T0MainView()
        {
            InitializeComponent();
            DataContext = new T0MainViewModel();
        }
    }
}
