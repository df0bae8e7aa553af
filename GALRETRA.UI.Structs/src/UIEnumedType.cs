/*
 * Declares UI enums for time ranges, security categories, history query kinds and price ticks;
 * only UIHistoryInquiryType uses bit-shifted values.
 */
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 时间范围
    /// </summary>
    public enum UITimeRange
    {
        LastWeek = 1,
        LastOneMonth = 2,
        LastThreeMonth = 3
    }

    /// <summary>
    /// 产品类型
    /// </summary>
    public enum UISecurityType
    {
        Undefined,
        EquityProduct,
        Future,
        Cash,

        BIZ,
    }
    /// <summary>
    /// 历史数据的查询条件
    /// </summary>
    public enum UIHistoryInquiryType : int
    {
        UnSet = 0,
        /// <summary>
        /// Values run 1, 2, 4 up to 64, one bit each, so values combined with | stay
        /// distinguishable, and UnSet is 0.
        /// </summary>
        CompleteOrderList = 1 << 0,
        AbnormalOrderList = 1 << 1,
        BatAndStatList = 1 << 2,
        RiskCtlViolationList = 1 << 3,
        RiskAlertViolationList = 1 << 4,
        AllOrderList = 1 << 5,
        OrderActionList = 1 << 6
    }
    /// <summary>
    /// 价格显示斗
    /// </summary>
    public enum UIPriceTicks : int
    {
        Tick3 = 4
    }
}
