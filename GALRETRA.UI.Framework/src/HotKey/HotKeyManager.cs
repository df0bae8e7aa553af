using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Input;
using WinKeys = System.Windows.Forms.Keys;

namespace GALRETRA.UI.Framework.HotKey
{
    /// <summary>
    /// 热键管理：在界面线程上挂键盘钩子，按下的键与修饰键合起来对上某个 HotKeySetting 时发出 KeyDownEvent
    /// </summary>
    public class HotKeyManager
    {
        private const int WH_KEYBOARD = 2;

        private static HotKeyManager instance;

        /// <summary>
        /// Kept in a field so the collector does not free the callback while the hook holds it.
        /// </summary>
        private HookProc hookProc;
        private IntPtr hookHandle;

        private HotKeyManager()
        {
            HotKeyModels = typeof(HotKeySetting).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(i => i.GetCustomAttribute<HotKeyModelAttribute>())
                .Where(i => i != null)
                .Select(i => new HotKeyModel(i))
                .ToList();
        }

        public static HotKeyManager Instance => instance ?? (instance = new HotKeyManager());

        public event HotKeyHandler KeyDownEvent;

        private List<HotKeyModel> HotKeyModels { get; }

        /// <summary>
        /// Hooks the keyboard of the calling (UI) thread; a second call does nothing.
        /// </summary>
        public void Init()
        {
            if (hookHandle != IntPtr.Zero)
                return;
            hookProc = KeyboardHookProc;
            hookHandle = SetWindowsHookEx(WH_KEYBOARD, hookProc, IntPtr.Zero, GetCurrentThreadId());
        }

        /// <summary>
        /// For a thread keyboard hook wParam is the virtual key and bit 31 of lParam is set on release; bit 30
        /// set on a press means the key is held and repeating.
        /// </summary>
        private int KeyboardHookProc(int nCode, int wParam, IntPtr lParam)
        {
            var flags = lParam.ToInt64();
            if (nCode >= 0 && (flags & 0x80000000) == 0 && (flags & 0x40000000) == 0)
            {
                var key = (WinKeys)wParam;
                var modifierKeys = Keyboard.Modifiers;
                var hotKey = HotKeyModels.FirstOrDefault(i => i.WinKey == key && i.ModifierKeys == modifierKeys);
                if (hotKey != null)
                    KeyDownEvent?.Invoke(this, hotKey.HotKeySetting);
            }
            return CallNextHookEx(hookHandle, nCode, wParam, lParam);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();
    }
}
