using System.Runtime.InteropServices;

namespace  NotifyIcon.Interop
{
        /// <summary>
        /// Matches the native window procedure signature. Keep the delegate in LpfnWndProc
        /// referenced while the class is in use, or the garbage collector can free it while Windows
        /// still calls it.
        /// </summary>
        public delegate System.IntPtr WindowProcedureHandler(System.IntPtr hwnd, uint uMsg, System.IntPtr wparam, System.IntPtr lparam);
        /// <summary>
        /// Field order mirrors the native WNDCLASS structure and relies on default sequential
        /// layout, so reordering or inserting fields breaks marshalling. Strings marshal as UTF-16
        /// for the wide API.
        /// </summary>
        public struct WindowClass
        {
            /// <summary>
            /// UINT->unsigned int
            /// </summary>
            public uint Style;
            /// <summary>
            /// WNDPROC->LONG_PTR->int
            /// </summary>
            public WindowProcedureHandler LpfnWndProc;
            /// <summary>
            /// int
            /// </summary>
            public int CbClsExtra;
            /// <summary>
            /// int
            /// </summary>
            public int CbWndExtra;
            /// <summary>
            /// HINSTANCE->HINSTANCE__*
            /// </summary>
            public System.IntPtr HInstance;
            /// <summary>
            /// HICON->HICON__*
            /// </summary>
            public System.IntPtr HIcon;
            /// <summary>
            /// HCURSOR->HCURSOR__*
            /// </summary>
            public System.IntPtr HCursor;
            /// <summary>
            /// HBRUSH->HBRUSH__*
            /// </summary>
            public System.IntPtr HbrBackground;
            /// <summary>
            /// LPCWSTR->WCHAR*
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string LpszMenuName;
            /// <summary>
            /// LPCWSTR->WCHAR*
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string LpszClassName;
        }
    }
