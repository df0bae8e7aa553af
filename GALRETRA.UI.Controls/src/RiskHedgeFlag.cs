/*
 * Hedge flag choices: all, or speculation, arbitrage, hedging or market making.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum RiskHedgeFlag
    {
        [Description("全部")]
        All,
        [Description("投机")]
        Speculation,
        [Description("套利")]
        Arbitrage,
        [Description("套保")]
        Hedge,
        [Description("做市")]
        MarketMaker,
    }
}
