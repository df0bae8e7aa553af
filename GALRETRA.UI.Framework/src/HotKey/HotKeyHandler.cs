/*
 * Declares delegate types for hot key events, hot key model changes and a hook procedure callback.
 */
namespace GALRETRA.UI.Framework.HotKey
{
    public delegate void HotKeyHandler(object sender, HotKeySetting hotKeySetting);

    public delegate int HookProc(int nCode, int wParam, System.IntPtr lParam);

    public delegate void HotKeyModelChangedHandler(HotKeyModel hotKeyModel);
}
