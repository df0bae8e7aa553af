/*
 * Lists plugin controls; each member's Description attribute holds its label text.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls.ConUtils
{
    public enum PluginControlType
    {
        [Description("行情涨跌幅")]
        MarketView
    }

}
