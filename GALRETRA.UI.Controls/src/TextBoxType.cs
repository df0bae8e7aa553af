/*
 * Identifies the three input boxes: symbol, price and quantity.
 */
namespace GALRETRA.UI.Controls
{
    public enum TextBoxType
    {
        Symbol, Price, Quantity
    }
}
