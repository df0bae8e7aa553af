/*
 * Code-behind for a WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ExerciseDebtView.xaml 的交互逻辑
    /// </summary>
    public partial class ExerciseDebtView : UserControl
    {
        public ExerciseDebtView()
        {
            InitializeComponent();
        }
    }
}
