using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 交易类型
    /// </summary>
    public enum TradeType
    {
        /// <summary>
        /// 普通
        /// </summary>
        [Description("普通下单")]
        Normal,
        /// <summary>
        /// 算法
        /// </summary>
        [Description("算法下单")]
        Algo,

        /// <summary>
        /// 现金还款
        /// </summary>
        [Description("现金还款")]
        CashRepay,
        /// <summary>
        /// 现券还券
        /// </summary>
        [Description("现券还券")]
        StockRepay,
    }
}
