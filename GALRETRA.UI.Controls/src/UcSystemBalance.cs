/*
 * Code-behind of the system fund query view, which creates its own UcSystemBalanceVM as data
 * context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 资金查询(系统)
    /// </summary>
    public partial class UcSystemBalance : UserControl
    {
        public UcSystemBalance()
        {
            InitializeComponent();
            DataContext = new UcSystemBalanceVM();
        }
    }
}
