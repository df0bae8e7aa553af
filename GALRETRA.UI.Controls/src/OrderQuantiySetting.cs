/*
 * Quantity setting modes with fixed codes 0 to 3; FixedAmount is the default.
 */
namespace GALRETRA.UI.Controls
{
    public enum OrderQuantiySetting
    {
        FixedAmount = 0, FixedQuantity = 1, All = 2, Reserve = 3
    }
}
