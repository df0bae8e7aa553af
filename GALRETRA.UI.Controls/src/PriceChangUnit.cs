/*
 * Price step choices: the default tick, or one fen (0.01), one jiao (0.1) or one yuan (1).
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum PriceChangUnit
    {
        [Description("默认变动单位")]
        Default,
        [Description("分")]
        Fen,
        [Description("角")]
        Jiao,
        [Description("元")]
        Yuan,
    }
}
