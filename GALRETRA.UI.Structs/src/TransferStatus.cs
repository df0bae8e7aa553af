/*
 * Transfer lifecycle states from unknown (0, shown as --) through accepted and reported to
 * rejected or filled (4).
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs
{
    public enum TransferStatus : int
    {
        [Description("--")]
        TransferUnknownStatus = 0,
        [Description("接受")]
        TransferPendingNew = 1,
        [Description("已报")]
        TransferNew = 2,
        [Description("拒绝")]
        TransferRejected = 3,
        [Description("完成")]
        TransferFilled = 4,
    }
}
