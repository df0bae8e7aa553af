/*
 * Mutable snapshot of one instrument's quote: ten bid and ten ask levels as separate price and
 * size properties, session and limit prices, timestamps kept as strings, and trading status. It
 * holds no logic, so nothing checks or links the values, and a double never assigned stays 0,
 * which cannot be told apart from a real zero price or size.
 */
using com.cytatix.jalratra.common.netcomm.proto;

namespace com.dalbevan.galretra.mdapi
{
    public class MarketData
    {
        /// <summary>
        /// Levels are declared in string order (1, 10, 2 … 9), not numeric order, and there is no
        /// array, so code walking the depth must name each property and must not rely on
        /// declaration or reflection order.
        /// </summary>
        public double AskPrice1 { get; set; }
        public double AskPrice10 { get; set; }
        public double AskPrice2 { get; set; }
        public double AskPrice3 { get; set; }
        public double AskPrice4 { get; set; }
        public double AskPrice5 { get; set; }
        public double AskPrice6 { get; set; }
        public double AskPrice7 { get; set; }
        public double AskPrice8 { get; set; }
        public double AskPrice9 { get; set; }
        public double AskSize1 { get; set; }
        public double AskSize10 { get; set; }
        public double AskSize2 { get; set; }
        public double AskSize3 { get; set; }
        public double AskSize4 { get; set; }
        public double AskSize5 { get; set; }
        public double AskSize6 { get; set; }
        public double AskSize7 { get; set; }
        public double AskSize8 { get; set; }
        public double AskSize9 { get; set; }
        public double BidPrice1 { get; set; }
        public double BidPrice10 { get; set; }
        public double BidPrice2 { get; set; }
        public double BidPrice3 { get; set; }
        public double BidPrice4 { get; set; }
        public double BidPrice5 { get; set; }
        public double BidPrice6 { get; set; }
        public double BidPrice7 { get; set; }
        public double BidPrice8 { get; set; }
        public double BidPrice9 { get; set; }
        public double BidSize1 { get; set; }
        public double BidSize10 { get; set; }
        public double BidSize2 { get; set; }
        public double BidSize3 { get; set; }
        public double BidSize4 { get; set; }
        public double BidSize5 { get; set; }
        public double BidSize6 { get; set; }
        public double BidSize7 { get; set; }
        public double BidSize8 { get; set; }
        public double BidSize9 { get; set; }
        public string Category { get; set; }
        public double ClosePrice { get; set; }
        /// <summary>
        /// A new instance starts at the enum's zero member, Preopen, not Unknown, until this is
        /// set.
        /// </summary>
        public ExchangeStatus ExchangeStatus { get; set; }
        public double HighestPrice { get; set; }
        public double Iopv { get; set; }
        public double LastPrice { get; set; }
        /// <summary>
        /// No check keeps LowerLimitPrice at or below UpperLimitPrice, or keeps LastPrice between
        /// them.
        /// </summary>
        public double LowerLimitPrice { get; set; }
        public double LowestPrice { get; set; }
        public string Market { get; set; }
        public string Name { get; set; }
        public double OpenInterest { get; set; }
        public double OpenPrice { get; set; }
        public double PreClose { get; set; }
        public double PreSettlePrice { get; set; }
        /// <summary>
        /// RecvTime, SendTime and Time are stored as text with no parsing, so their format is
        /// whatever the filler writes.
        /// </summary>
        public string RecvTime { get; set; }
        public SecurityType SecurityType { get; set; }
        public string SendTime { get; set; }
        public double SettlePrice { get; set; }
        public string Source { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Suspended, the Status string and ExchangeStatus are independent fields; setting one does
        /// not update the others.
        /// </summary>
        public bool Suspended { get; set; }
        public string Symbol { get; set; }
        public string Time { get; set; }
        public double TradedVlume { get; set; }
        public double Turnover { get; set; }
        public double UpperLimitPrice { get; set; }
    }
}
