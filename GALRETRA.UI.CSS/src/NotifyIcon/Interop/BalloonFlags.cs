using System;

namespace NotifyIcon.Interop
{
	/// <summary>
	/// Windows Message Flags used for balloon tips
	/// </summary>
	[Flags]
	public enum BalloonFlags
	{
		/// <summary>
		/// No icon is displayed.
		/// </summary>
		None = 0x00000000,
		/// <summary>
		/// An information icon is displayed.
		/// </summary>
		Info = 0x00000001,
		/// <summary>
		/// A warning icon is displayed.
		/// </summary>
		Warning = 0x00000002,
		/// <summary>
		/// An error icon is displayed.
		/// </summary>
		Error = 0x00000003,
		/// <summary>
		/// Windows XP Service Pack 2 (SP2) and later. Use a custom icon.
		/// </summary>
		User = 0x00000004,
		/// <summary>
		/// Windows 2000 and later. Do not play the associated sound. Applies only to balloon ToolTips.
		/// </summary>
		NoSound = 0x00000010,
		/// <summary>
		/// Windows XP and later. Use the large version of the icon.
		/// </summary>
		LargeIcon = 0x00000020,
		/// <summary>
		/// Windows Vista and later. Do not show the balloon notification if the current user is in &quot;quiet time,&quot; which is the first hour after a new user logs into his or her account for the first time. During this time, most notifications should not be shown because they can be disruptive when the user is trying to view the full-screen experience.
		/// </summary>
		RespectQuietTime = 0x00000080,
	}
}
