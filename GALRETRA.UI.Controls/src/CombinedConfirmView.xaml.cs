/*
 * Code-behind for a user control whose constructor only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CombinedConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class CombinedConfirmView : UserControl
    {
        public CombinedConfirmView()
        {
            InitializeComponent();
        }
    }
}
