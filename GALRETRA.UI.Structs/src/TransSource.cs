/*
 * Origin of a transaction record: normal (0), manually added (1) or manually updated (2).
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs
{
    public enum TransSource : int
    {
        [Description("正常")]
        Normal = 0,
        [Description("手动增加")]
        ManualAdd = 1,
        [Description("手动更新")]
        ManualUPD = 2,
    }
}
