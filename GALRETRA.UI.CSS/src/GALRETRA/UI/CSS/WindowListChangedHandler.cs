/*
 * Delegate passing a Window and whether it was added or removed.
 */
using System.Windows;

namespace GALRETRA.UI.CSS
{
    public delegate void WindowListChangedHandler(Window window, WindowListChangedType windowListChangedType);

    public enum WindowListChangedType
    {
        Add,

        Remove
    }
}
