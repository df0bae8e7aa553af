/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content by calling
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CombinedExerciseView.xaml 的交互逻辑
    /// </summary>
    public partial class CombinedExerciseView : UserControl
    {
        public CombinedExerciseView()
        {
            InitializeComponent();
        }
    }
}
