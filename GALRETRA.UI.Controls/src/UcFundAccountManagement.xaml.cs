/*
 * Code-behind for a user control that only loads its XAML layout and sets no data context.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ucFundAccountManagement.xaml 的交互逻辑
    /// </summary>
    public partial class UcFundAccountManagement : UserControl
    {
        public UcFundAccountManagement()
        {
            InitializeComponent();
        }
    }
}
