/*
 * Status filter choices: all, pending, canceled, executed, or Other, which is labelled as not
 * executed.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum PrepaidFilter
    {
        [Description("全部")]
        All,

        [Description("待执行")]
        New,

        [Description("已撤单")]
        Canceled,

        [Description("已执行")]
        Filled,

        [Description("未执行")]
        Other,
    }
}
