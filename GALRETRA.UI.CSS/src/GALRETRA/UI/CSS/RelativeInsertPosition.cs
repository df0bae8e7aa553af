/*
 * Flags enum of distinct bits, so BeforeTargetItem | TargetItemCenter = 5.
 */
using System;

namespace GALRETRA.UI.CSS
{
    [Flags]
    public enum RelativeInsertPosition
    {
        None = 0,
        BeforeTargetItem = 1,
        AfterTargetItem = 2,
        TargetItemCenter = 4
    }

}
