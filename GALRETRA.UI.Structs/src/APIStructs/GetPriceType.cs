/*
 * Selects which price to fetch, the upper limit price (0) or the latest market price (1), each
 * with a Chinese label.
 */
namespace GALRETRA.UI.Structs.APIStructs
{
    public enum GetPriceType:int
    {
        /// <summary>
        /// 涨停价
        /// </summary>
        [System.ComponentModel.Description("涨停价")]
        UpperLimitPrice = 0,
        /// <summary>
        /// 最新价
        /// </summary>
        [System.ComponentModel.Description("最新价")]
        Market = 1
    }
}
