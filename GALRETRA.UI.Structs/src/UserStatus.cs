/*
 * Account states normal (0), frozen (1), deregistered (2) and locked (3), each with a Chinese
 * label.
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs
{
    public enum UserStatus : int
    {
        [Description("正常")]
        Normal = 0,
        [Description("冻结")]
        Frozen = 1,
        [Description("注销")]
        Deleted = 2,
        [Description("锁定")]
        Locked = 3,
    }
}
