/*
 * Declares the enums and delegate types that describe algorithm order settings: the style, whether
 * trading runs or pauses, the handling at price limits, which price field to use and which
 * comparison to apply. Description attributes attach display text to each enum member.
 */
namespace GALRETRA.UI.Framework.DataStructs
{
    using System.ComponentModel;

    /// <summary>
    /// Numbering starts at 1, so Relaxed is 2, Tight is 3, and the default value 0 matches no
    /// member.
    /// </summary>
    public enum AlgoStyle
    {
        [Description("正常")]
        Normal = 1,
        [Description("松")]
        Relaxed,
        [Description("紧")]
        Tight
    }

    public delegate void AlgoExtendChangedHandler();

    public delegate void AlgoTypeChangedHandler(AlgoTemplate sender, AlgoType algoType);

    public enum EligibleToTrading
    {
        [Description("执行")]
        Execute,
        [Description("暂停")]
        Pause
    }

    public enum LimitAction
    {
        [Description("涨停不卖跌停不买")]
        UpNoSellDownNoBuy,
        [Description("涨跌停继续交易")]
        UpContinue,
        [Description("涨跌停终止交易")]
        UpStop,
        [Description("涨停不买跌停不卖")]
        UpNoBuyDownNoSell
    }

    public enum PxType
    {
        /// <summary>前收盘价</summary>
        [Description("前收盘价")]
        PC = 0,
        /// <summary>开盘价</summary>
        [Description("开盘价")]
        OP,
        /// <summary>最新价</summary>
        [Description("最新价")]
        P,
        /// <summary>最高价</summary>
        [Description("最高价")]
        HP,
        /// <summary>最低价</summary>
        [Description("最低价")]
        LP,
        /// <summary>涨停价</summary>
        [Description("涨停价")]
        ULP,
        /// <summary>跌停价</summary>
        [Description("跌停价")]
        DLP,
        /// <summary>买1价</summary>
        [Description("买1价")]
        BP1,
        /// <summary>买1量</summary>
        [Description("买1量")]
        BV1,
    }

    /// <summary>
    /// Each Description holds the comparison symbol itself, and the values run from G = 0 to LE =
    /// 3.
    /// </summary>
    public enum TradingCondition
    {
        [Description(">")]
        G = 0,
        [Description("≥")]
        GE,
        [Description("<")]
        L,
        [Description("≤")]
        LE
    }

}
