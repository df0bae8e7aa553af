/*
 * Code-behind for the clearing result control, which sets a new view model as its data context
 * once its XAML is loaded.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls {
    /// <summary>
    ///     清算结果
    /// </summary>
    public partial class UcClearingResult : UserControl{
        public UcClearingResult() {
            InitializeComponent();
            DataContext = new UcClearingResultVM();
        }
    }
}
