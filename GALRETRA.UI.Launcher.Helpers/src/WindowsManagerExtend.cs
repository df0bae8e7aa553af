/*
 * Makes a window owned by WindowsManager's current window, centering it over that owner, or on
 * screen when there is no owner.
 */
using GALRETRA.UI.Launcher.NotifyPage;
using System.Windows;

namespace GALRETRA.UI.Launcher.Helpers
{
    public static class WindowsManagerExtend
    {
        public static void RegisterWindowOwner(this Window window)
        {
            window.Owner = WindowsManager.Instance.CurrentWindow;
            // CenterOwner needs an owner, so a null Owner falls back to CenterScreen.
            window.WindowStartupLocation = window.Owner == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;
        }
    }
}
