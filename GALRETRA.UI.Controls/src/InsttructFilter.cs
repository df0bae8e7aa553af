/*
 * Filter choices for instruction lists: all, by dispatch state (pending, dispatched) or by
 * execution state (not started, running, finished).
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum InsttructFilter
    {
        [Description("全部")]
        All,
        [Description("待分派")]
        UnDispach,
        [Description("已分派")]
        Dispached,
        [Description("未执行")]
        UnExecute,
        [Description("执行中")]
        Executing,
        [Description("执行完成")]
        Executed,
    }
}
