/*
 * Builds the credit security-repay history control from its markup and makes its data context a
 * UcHistoryCreditSecurityRepayViewModel bound to the markup's datagrid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHistoryCreditSecurity.xaml 的交互逻辑
    /// </summary>
    public partial class UcHistoryCreditSecurityRepay : UserControl
    {
        public UcHistoryCreditSecurityRepay()
        {
            InitializeComponent();
            DataContext = new UcHistoryCreditSecurityRepayViewModel(datagrid);
        }
    }
}
