/*
 * Loads the control's XAML layout and adds no behavior; its data context comes from where it is
 * placed.
 */
using GALRETRA.UI.CSS;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// StockLockView.xaml 的交互逻辑
    /// </summary>
    public partial class StockLockView : UserControl
    {
        public StockLockView()
        {
            InitializeComponent();
        }
    }
}
