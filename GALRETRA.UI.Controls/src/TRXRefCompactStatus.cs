/*
 * Contract states, labelled from not repaid and partly repaid to early, on-term or overdue
 * settlement. They are numbered from 1 to 5, so the default value 0 matches no member.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 合约状态
    /// </summary>
    public enum TRXRefCompactStatus
    {
        [Description("未归还")]
        NoRepayRefCompactStatus = 1,
        [Description("部分归还")]
        PartiallyRepayRefCompactStatus,
        [Description("提前了结")]
        AdvanceRefCompactStatus,
        [Description("到期了结")]
        ExpireRefCompactStatus,
        [Description("逾期了结")]
        OverdueRefCompactStatus,
    }
}
