/*
 * Names plugins; each member's Description attribute holds a .dll file name.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls.ConUtils
{
    public enum PluginType
    {
        [Description("GALRETRA.Plugin.MarketUpDown.dll")]
        MarketUpDown
    }

}
