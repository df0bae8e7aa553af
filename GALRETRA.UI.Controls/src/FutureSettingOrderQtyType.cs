/*
 * Order quantity source: available quantity or a fixed quantity.
 */
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public enum FutureSettingOrderQtyType
    {
        [Description1("可用数量")]
        Available,
        [Description1("固定数量")]
        Fix
    }
}
