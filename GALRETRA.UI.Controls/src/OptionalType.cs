/*
 * ETF list choices: all ETFs or one of two watchlists.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum OptionalType
    {
        [Description("全部ETF")]
        All,
        [Description("自选一")]
        Optional1,
        [Description("自选二")]
        Optional2
    }
}
