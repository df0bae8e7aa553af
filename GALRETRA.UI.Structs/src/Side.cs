/*
 * Order and repayment directions for cash and margin trading: plain buy and sell, margin buy,
 * short sell, the repay variants, collateral transfers in and out, and a set-to adjustment. Each
 * member has a fixed value from 0 to 11. Most carry a Chinese Description label and also a
 * Description1Attribute naming the quantity or amount caption for that side, such as
 * available-to-buy for BUY and BuyRepay or available-to-sell for SELL and SellRepay.
 */
namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// UNKNOWN, CollateralTransIn and CollateralTransOut carry no Description1Attribute, and
    /// UNKNOWN has no Description either. CashRepay's caption is an amount rather than a quantity.
    /// SetTo uses the same text for both labels.
    /// </summary>
    public enum Side : int
    {
        /// <summary>
        /// 未知
        /// </summary>
        UNKNOWN=0,
        /// <summary>
        /// 买入
        /// </summary>
        [System.ComponentModel.Description("买入")]
        [GALRETRA.UI.Utility.Description1Attribute("可买数量")]
        BUY = 1,
        /// <summary>
        /// 卖出
        /// </summary>
        [System.ComponentModel.Description("卖出")]
        [GALRETRA.UI.Utility.Description1Attribute("可卖数量")]
        SELL = 2,
        /// <summary>
        /// 融资买入
        /// </summary>
        [System.ComponentModel.Description("融资买入")]
        [GALRETRA.UI.Utility.Description1Attribute("可融买入数量")]
        MarginBuy = 3,
        /// <summary>
        /// 融券卖出
        /// </summary>
        [System.ComponentModel.Description("融券卖出")]
        [GALRETRA.UI.Utility.Description1Attribute("可融卖出数量")]
        ShortSell = 4,
        /// <summary>
        /// 买券还券
        /// </summary>
        [System.ComponentModel.Description("买券还券")]
        [GALRETRA.UI.Utility.Description1Attribute("可买数量")]
        BuyRepay = 5,
        /// <summary>
        /// 卖券还款
        /// </summary>
        [System.ComponentModel.Description("卖券还款")]
        [GALRETRA.UI.Utility.Description1Attribute("可卖数量")]
        SellRepay = 6,
        /// <summary>
        /// 现金还款
        /// </summary>
        [System.ComponentModel.Description("现金还款")]
        [GALRETRA.UI.Utility.Description1Attribute("可还金额")]
        CashRepay = 7,
        /// <summary>
        /// 现券还券
        /// </summary>
        [System.ComponentModel.Description("现券还券")]
        [GALRETRA.UI.Utility.Description1Attribute("可还数量")]
        StockRepay = 8,
        /// <summary>
        /// 担保品划入
        /// </summary>
        [System.ComponentModel.Description("担保品划入")]
        CollateralTransIn = 9,
        /// <summary>
        /// 担保品划出
        /// </summary>
        [System.ComponentModel.Description("担保品划出")]
        CollateralTransOut = 10,   
        /// <summary>
        /// 调整到
        /// </summary>
        [System.ComponentModel.Description("调整到")]
        [GALRETRA.UI.Utility.Description1Attribute("调整到")]
        SetTo = 11,
    }
}
