using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace GALRETRA.UI.Utility
{
    public static class ExtendMethods
    {
        /// <summary>
        /// The difference below which two prices count as equal.
        /// </summary>
        private const double Epsilon = 1e-7;

        public static bool DoubleEquals(this double value, double other)
        {
            return Math.Abs(value - other) < Epsilon;
        }

        /// <summary>
        /// The whole part of the value; the fraction is dropped, not rounded.
        /// </summary>
        public static long ToLong(this double value)
        {
            return (long)value;
        }
    }

    /// <summary>
    /// How a window flashes (FlashWindowEx flags).
    /// </summary>
    [Flags]
    public enum FalshType
    {
        /// <summary>The caption.</summary>
        BoardcastCaption = 0x1,
        /// <summary>The taskbar button.</summary>
        Order = 0x2,
        /// <summary>Until the window comes to the front.</summary>
        Timer = 0xC
    }

    public static class WindowExtend
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flashes the window's caption and/or taskbar button, three times, or with Timer until
        /// the window is brought to the front. A window not shown yet does nothing.
        /// </summary>
        public static void FlashWindow(this Window window, FalshType type)
        {
            var hwnd = window == null ? IntPtr.Zero : new WindowInteropHelper(window).Handle;
            if (hwnd == IntPtr.Zero)
            {
                return;
            }
            var info = new FLASHWINFO
            {
                hwnd = hwnd,
                dwFlags = (uint)type,
                uCount = (type & FalshType.Timer) == FalshType.Timer ? uint.MaxValue : 3,
                dwTimeout = 0
            };
            info.cbSize = (uint)Marshal.SizeOf(info);
            FlashWindowEx(ref info);
        }
    }
}
