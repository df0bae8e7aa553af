/*
 * Loads the XAML, then sets a new UcDebtToQquityVM as the control's data context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ucDebtToQquity.xaml 的交互逻辑
    /// </summary>
    public partial class UcDebtToQquity : UserControl
    {
        public UcDebtToQquity()
        {
            InitializeComponent();
            this.DataContext = new UcDebtToQquityVM();
        }

    }
}
