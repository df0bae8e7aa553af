/*
 * Condition items: order amount, position market value and total assets.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 条件项目
    /// </summary>
    public enum ConditionItem
    {
        [Description("委托金额")]
        OrdA,
        [Description("持仓市值")]
        PosA,
        [Description("总资产")]
        TAS,
    }
}
