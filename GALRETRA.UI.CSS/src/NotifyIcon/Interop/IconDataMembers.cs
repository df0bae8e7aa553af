using System;
using System.Windows;

namespace NotifyIcon.Interop
{
	/// <summary>
	/// Specifies what value have been set.
	/// </summary>
	[Flags]
	public enum IconDataMembers
	{
		/// <summary>
		/// uCallbackMessage
		/// </summary>
		Message = 0x00000001,
		/// <summary>
		/// hIcon
		/// </summary>
		Icon = 0x00000002,
		/// <summary>
		/// szTip
		/// </summary>
		Tip = 0x00000004,
		/// <summary>
		/// dwState, dwStateMask
		/// </summary>
		State = 0x00000008,
		/// <summary>
		/// szInfo, szInfoTitle, dwInfoFlags
		/// </summary>
		Info = 0x00000010,
        /// <summary>
        /// szTip exceeds 64 characters, we need the extended tooltip
        /// </summary>
        Realtime = 0x00000040,
        /// <summary>
        /// camping or fallback for servers older than Vista
        /// </summary>
        UseLegacyToolTips = 0x00000080
    }
}
