/*
 * Contract types with fixed codes 0 to 10. Every member except UnknownRefCompactType (0) has a
 * Description label, so the enum default is the unlabelled unknown case. Because the codes are set
 * explicitly, reordering members would not change them.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum TRXRefCompactType
    {
        /// 未知合约类型
        UnknownRefCompactType = 0,
        /// 当日成交合约
        [Description("当日成交合约")]
        DayRefCompact = 1,
        /// 权益补偿合约
        [Description("权益补偿合约")]
        EquityCompensationRefCompact = 2,
        /// 保证金违约合约
        [Description("保证金违约合约")]
        MarginBreachRefCompact = 3,
        /// 调账合约
        [Description("调账合约")]
        AccountAdjustmentRefCompact = 4,
        /// 内部合约
        [Description("内部合约")]
        InsideRefCompact = 5,
        /// 内部权益补偿合约
        [Description("内部权益补偿合约")]
        InsideEquityCompensationRefCompact = 6,
        /// 展期合约
        [Description("展期合约")]
        ExtensionRefCompact = 7,
        /// 现金了结合约
        [Description("现金了结合约")]
        CashSettlementRefCompact = 8,
        /// 违约合约
        [Description("违约合约")]
        BreachRefCompact = 9,
        /// 提前了结合约
        [Description("提前了结合约")]
        AdvanceSettlementRefCompact = 10,
    }
}
