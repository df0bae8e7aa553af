/*
 * Self-trade modes with fixed values 0 to 3: price-level, reverse (a buy filled at the best ask or
 * a sell at the best bid), institution-level, and cancelling the later-arriving order.
 */
namespace GALRETRA.UI.Structs
{
    public enum SelfMatchingType : int
    {
        /// <summary>
        /// 价格自成交
        /// </summary>
        [System.ComponentModel.Description("价格自成交")]
        PriceMatching = 0,
        /// <summary>
        /// 反向成交。买入指令按卖一委托价成交或者卖出指令按买一委托价成交
        /// </summary>
        [System.ComponentModel.Description("反向成交")]
        ReversingTrade = 1,
        /// <summary>
        /// 机构级自成交
        /// </summary>
        [System.ComponentModel.Description("机构级自成交")]
        OrganizationLevel = 2,
        /// <summary>
        /// 自成交时撤销后到的委托
        /// </summary>
        [System.ComponentModel.Description("撤销后到委托")]
        ST_CancelTaker = 3
    }
}
