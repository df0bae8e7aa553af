using System;
using System.Runtime.InteropServices;

namespace GALRETRA.UI.Utility.OtherApis
{
    /// <summary>
    /// The terminal information collection library that brokers require (WinDataCollect.dll,
    /// beside the program). Without the library both calls give null.
    /// </summary>
    public static class DataCollect
    {
        private const string Library = "WinDataCollect.dll";

        [DllImport(Library, EntryPoint = "CTP_GetSystemInfo", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetSystemInfo(byte[] systemInfo, ref int length);

        [DllImport(Library, EntryPoint = "CTP_GetDataCollectApiVersion", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GetDataCollectApiVersion();

        /// <summary>
        /// The encrypted collected system information; null when it could not be collected.
        /// </summary>
        public static byte[] GetSystemInfo()
        {
            try
            {
                var buffer = new byte[1024];
                var length = 0;
                if (GetSystemInfo(buffer, ref length) != 0 || length <= 0)
                {
                    return null;
                }
                var info = new byte[length];
                Array.Copy(buffer, info, length);
                return info;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The version of the collection library; null without it.
        /// </summary>
        public static string GetVersion()
        {
            try
            {
                return Marshal.PtrToStringAnsi(GetDataCollectApiVersion());
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
