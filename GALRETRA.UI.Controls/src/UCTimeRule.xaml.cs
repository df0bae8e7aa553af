/*
 * Hosts the session rule list view and gives it a new UCTimeRuleVM as its data context.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTimeRule.xaml 的交互逻辑
    /// </summary>
    public partial class UCTimeRule : UserControl
    {
        #region 构造
        public UCTimeRule()
        {
            InitializeComponent();
            this.DataContext = new UCTimeRuleVM();
        }
        #endregion
    }
}
