/*
 * Split layouts, each tagged with a Description and a SplitScreen attribute of two integers, e.g.
 * LeftRight (2, 1) and TwoXTwo (2, 2).
 */
using System.ComponentModel;

namespace GALRETRA.UI.CSS.Utilitys
{
    public enum SplitScreen
    {
        [Description("上下分屏"), SplitScreen(1, 2)]
        TopDown,

        [Description("左右分屏"), SplitScreen(2, 1)]
        LeftRight,

        [Description("2×2分屏"), SplitScreen(2, 2)]
        TwoXTwo,

        [Description("3×3分屏"), SplitScreen(3, 3)]
        ThreeXThree,
    }
}
