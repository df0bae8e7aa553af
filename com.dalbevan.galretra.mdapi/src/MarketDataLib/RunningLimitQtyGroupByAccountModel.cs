/*
 * Per-account unfilled-quantity entry whose LimitType and SystemType can be set only from within
 * this assembly.
 */
using com.cytatix.jalratra.common.netcomm.proto;

namespace MarketDataLib
{
    public class RunningLimitQtyGroupByAccountModel
    {
        public int Account { get; set; }

        public LimitType LimitType { get; internal set; }

        public double SumRunningLimitUnfilledQty { get; set; }

        public SystemType SystemType { get; internal set; }
    }
}
