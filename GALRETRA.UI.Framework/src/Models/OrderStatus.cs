/*
 * Lists order states as explicit integer codes from 0 to 9, with UNKNOWN at 0 as the enum's
 * default value.
 */
using System.Runtime.CompilerServices;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Framework.Models
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public enum OrderStatus
    {
        UNKNOWN = 0,
        PENDING_NEW = 1,
        NEW = 2,
        PARTIALLY_FILLED = 3,
        SUSPENDED = 4,
        EXPIRED = 5,
        PENDING_CANCEL = 6,
        FILLED = 7,
        CANCELED = 8,
        REJECTED = 9
    }
}
