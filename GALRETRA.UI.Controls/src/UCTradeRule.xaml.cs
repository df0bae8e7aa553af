/*
 * Hosts the trading rule list view and gives it a new UCTradeRuleVM as its data context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeRule.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeRule : UserControl
    {
        #region 构造
        public UCTradeRule()
        {
            InitializeComponent();
            this.DataContext = new UCTradeRuleVM();
        }

        #endregion


    }
}
