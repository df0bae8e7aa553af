/*
 * Direction scopes labelled via Description1: all, buy, sell, net buy and net sell. The remaining
 * scopes are long, short and covered option positions.
 */
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public enum RiskDirectionType
    {
        [Description1("全部")]
        All,

        [Description1("买入")]
        Buy,

        [Description1("卖出")]
        Sell,

        [Description1("净买入")]
        NetBuy,

        [Description1("净卖出")]
        NetSell,

        [Description1("权利仓")]
        LongPosition,

        [Description1("义务仓")]
        ShortPosition,

        [Description1("备兑仓")]
        CoveredPosition,
    };
}
