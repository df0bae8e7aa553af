/*
 * Code-behind for a WPF user control; the constructor builds the elements and bindings declared in
 * its XAML.
 */
using GALRETRA.UI.CSS;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 行权委托
    /// ExerciseOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class ExerciseOrderView : UserControl
    {
        public ExerciseOrderView()
        {
            InitializeComponent();
        }
    }
}
