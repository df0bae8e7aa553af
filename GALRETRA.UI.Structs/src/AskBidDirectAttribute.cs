/*
 * Field attribute that maps a trade direction to an AskBidPriceType; the one-price constructor
 * passes the same value as both Ask and Bid, and GetAskBid picks between the two.
 */
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 买卖方向价格映射：买入取第一个价格，卖出取第二个价格
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AskBidDirectAttribute : Attribute
    {
        /// <summary>
        /// 买入时的价格
        /// </summary>
        public AskBidPriceType Ask { get; }

        /// <summary>
        /// 卖出时的价格
        /// </summary>
        public AskBidPriceType Bid { get; }

        /// <summary>
        /// 买卖相同的价格
        /// </summary>
        public AskBidDirectAttribute(AskBidPriceType price) : this(price, price)
        {
        }

        public AskBidDirectAttribute(AskBidPriceType ask, AskBidPriceType bid)
        {
            Ask = ask;
            Bid = bid;
        }

        /// <summary>
        /// 按买卖方向取价格，名称即行情的属性名
        /// </summary>
        public AskBidPriceType GetAskBid(bool isBuy)
        {
            // A false isBuy always counts as a sell, so a field marked with (A, B) yields A for a
            // buy and B otherwise.
            return isBuy ? Ask : Bid;
        }
    }
}
