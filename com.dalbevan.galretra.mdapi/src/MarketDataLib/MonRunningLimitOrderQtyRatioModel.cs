/*
 * Plain data holder for one symbol's running limit-order quantity sums and their ratios, with no
 * logic of its own; all members are freely settable except LimitType.
 */
using System;
using com.cytatix.jalratra.common.netcomm.proto;

namespace MarketDataLib
{
    public class MonRunningLimitOrderQtyRatioModel
    {
        public double BidSize1 { get; set; }

        /// <summary>
        /// The internal setter means only code in this assembly can assign the limit type; outside
        /// callers can only read it.
        /// </summary>
        public LimitType LimitType { get; internal set; }

        public string MdSymbol { get; set; }

        public DateTime MinOrderTime { get; set; }

        public double SumRunningLimitOrderQty { get; set; }

        public double SumRunningLimitOrderQtyRatio { get; set; }

        public double SumRunningLimitUnfilledQty { get; set; }

        public double SumRunningLimitUnfilledQtyRatio { get; set; }

        public SystemType SystemType { get; set; }
    }
}
