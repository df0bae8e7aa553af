/*
 * Two quantity modes, available or custom, each with a Chinese display label.
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs.APIStructs
{
    public enum ClickPositionType:int
    {
        [Description("可用数量")]
        AvailableQuantity=0,
        [Description("自定义数量")]
        CustomQuantity=1,
    }
}
