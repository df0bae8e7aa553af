/*
 * Window that creates its SignatureViewModel and hands it a reference to itself through the window
 * field.
 */
using System.Windows;
using System.Windows.Controls;

using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// SignatureView.xaml 的交互逻辑
    /// </summary>
    public partial class SignatureView : WindowBase
    {
        public SignatureView()
        {
            InitializeComponent();
            DataContext = new SignatureViewModel() { window = this };
        }
    }
}
