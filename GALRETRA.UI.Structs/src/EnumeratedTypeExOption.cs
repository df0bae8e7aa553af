using GALRETRA.UI.Structs.APIStructs;
using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    #region 期权

    /// <summary>
    /// 期权申请日志状态
    /// </summary>
    public enum OptionApplyLogStatus
    {
        /// <summary>
        /// Zero is unknown. Real states are 1 to 3.
        /// </summary>
        UNKNOWN = 0,

        PROCESS = 1,

        PASS = 2,

        REJECT = 3
    }

    /// <summary>
    /// 期权申请行权状态
    /// </summary>
    public enum OptionExecuteApplyStatus
    {
        UNKNOWN = 0,

        PROCESS = 1,

        SUCCESS = 2,

        REJECT = 3
    }

    /// <summary>
    /// 期权类型
    /// </summary>
    public enum OptionType
    {
        UNKNOWN = 0,

        [Description("欧式")]
        European = 1,

        [Description("美式")]
        American = 2
    }

    /// <summary>
    /// 期权仓别类型
    /// </summary>
    public enum OptPositionType
    {
        [Description("未知")]
        Unknown = -1,

        [Description("权利方")]
        Call = 0,

        [Description("义务方")]
        Put = 1,

        [Description("备兑方")]
        Covered = 2
    }

    /// <summary>
    /// 操作类型
    /// </summary>
    public enum ExerciseType
    {
        UNKNOWN = 0,
        EXERCISE = 1,
        ABANDON = 2
    }

    /// <summary>
    /// ATM选择类型
    /// </summary>
    public enum ATMSelectionType
    {
        /// <summary>
        /// Zero is unknown. ALL, ITM and OTM are 1 to 3.
        /// </summary>
        UNKNOWN = 0,
        ALL = 1,
        ITM = 2,
        OTM = 3
    }

    /// <summary>
    /// 匹配状态
    /// </summary>
    public enum MatchingFlag
    {
        /// <summary>
        /// MATCHING carries no description text, unlike Start and Stoped.
        /// </summary>
        UNKNOWN = 0,
        [Description("启动")]
        Start = 1,
        MATCHING = 2,
        [Description("解除")]
        Stoped = 3
    }

    /// <summary>
    /// 期权交易类型
    /// </summary>
    public enum OptionTradeType
    {
        /// <summary>
        /// Zero is unknown. The four open/close trade types are 1 to 4.
        /// </summary>
        UNKNOWN = 0,

        [Description("买入开仓")]
        BUYOPEN = 1,

        [Description("买入平仓")]
        BUYCLOSE = 2,

        [Description("卖出开仓")]
        SELLOPEN = 3,

        [Description("卖出平仓")]
        SELLCLOSE = 4
    }

    /// <summary>
    /// 期权合约类型
    /// </summary>
    public enum OptionTypeCode
    {
        /// <summary>
        /// 认购
        /// </summary>
        CALL = 0,

        /// <summary>
        /// 认沽
        /// </summary>
        PUT = 1,

        /// <summary>
        /// ETF期权
        /// </summary>
        ETF = 2,

        /// <summary>
        /// A股个股期权
        /// </summary>
        CS_A = 3,

        /// <summary>
        /// 股指期权
        /// </summary>
        FUT = 4,

        /// <summary>
        /// 标的为ETF
        /// </summary>
        UnderlyingETF = 5,

        /// <summary>
        /// 标的为A股股票
        /// </summary>
        UnderlyingCommonStockAShares = 6,

        /// <summary>
        /// 标的为期货
        /// </summary>
        UnderlyingFuture = 7,
    }

    /// <summary>
    /// 期权认购认沽
    /// </summary>
    public enum OptCallPut
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Description("未知")]
        Unknown = 0,

        /// <summary>
        /// 认购
        /// </summary>
        [Description("认购")]
        Call = 1,

        /// <summary>
        /// 认沽
        /// </summary>
        [Description("认沽")]
        Put = 2
    }

    #endregion 期权
}
