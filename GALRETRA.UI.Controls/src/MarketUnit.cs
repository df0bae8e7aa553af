/*
 * Quantity unit choice: single shares or board lots (hands).
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum MarketUnit
    {
        [Description("股")]
        Thigh,
        [Description("手")]
        Hand,
    }
}
