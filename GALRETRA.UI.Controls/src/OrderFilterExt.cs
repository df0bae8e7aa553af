/*
 * Order status filters: all, cancellable, suspended, completed, or canceled and rejected. All is
 * pinned to 0 and is the enum default; the rest follow in order.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 订单状态筛选
    /// </summary>
    public enum OrderFilterExt
    {
        [Description("全部")]
        All = 0,
        [Description("可撤单")]
        Withdrawal,
        [Description("挂起")]
        Suspend,
        [Description("完成")]
        Completed,
        [Description("已撤或废单")]
        Cancel,
    }
}
