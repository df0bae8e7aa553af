/*
 * Source types with fixed codes: client agreement application (0) and special position allocation
 * (1).
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum TRXRefSourceType
    {
        /// 客户约定申请
        [Description("客户约定申请")]
        Caa = 0,
        /// 专项头寸划拨
        [Description("专项头寸划拨")]
        Spa = 1,
    }
}
