/*
 * Vote states for a bill: UnVote, three choices, and three Has-prefixed counterparts for a vote
 * already cast, numbered 0 to 6 in declaration order.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls.Models
{
    public enum BillStatus
    {
        [Description("未投票")]
        UnVote,
        [Description("赞成")]
        Favor,
        [Description("反对")]
        Opposition,
        [Description("弃权")]
        Waiver,
        [Description("已投票-赞成")]
        HasFavor,
        [Description("已投票-反对")]
        HasOpposition,
        [Description("已投票-弃权")]
        HasWaiver
    }
}
