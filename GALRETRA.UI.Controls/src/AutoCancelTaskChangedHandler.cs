/*
 * Callback signature that passes along the auto-cancel task that changed.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public delegate void AutoCancelTaskChangedHandler(AutoCancelTask autoCancelTask);
}
