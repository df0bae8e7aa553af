/*
 * Manual or automatic pricing mode, labelled via Description1.
 */
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public enum FutureSettingOrderPriceOperationType
    {
        [Description1("手动")]
        Manual,
        [Description1("自动")]
        Auto
    }
}
