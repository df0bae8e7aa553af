using System;

namespace NotifyIcon.Interop
{
	/// <summary>
	/// Determine the version you want to use by setting uVersion to one of the following values 
	/// when you dispatch the NIM_SETVERSION message.
	/// 
	/// <blockquote>
	/// 0 - specifies all the features of Windows 95 taskbar notification area.<br>
	/// NOTIFYICON_VERSION - Windows 2000: specifies all the features of Windows 2000 taskbar notification area.
	/// This corresponds to version 5.0 of Shell32.dll.<br>
	/// NOTIFYICON_VERSION_4 - Windows Vista: specifies all the features of Windows Vista taskbar notification area.
	/// This corresponds to version 6.0 of Shell32.dll.
	/// </blockquote>
	/// The NOTIFYICON_VERSION and NOTIFYICON_VERSION_4 constants are defined in Shellapi.h. 
	/// For backward compatibility, relying on the uTimeout member is not recommended because
	/// it is no longer used. However, starting with Windows Vista, version 6.0 of Shell32.dll
	/// (NOTIFYICON_VERSION_4) provides an alternate means of providing balloon notification. For more information,
	/// see Balloon Notifications in the Remarks section.
	/// </summary>
	public enum NotifyIconVersion
	{
		/// <summary>
		/// Windows 95 taskbar notification area.
		/// </summary>
		Win95 = 0,
		/// <summary>
		/// Windows 2000: taskbar notification area. Shell32.dll Version 5.0 or above.
		/// </summary>
		Win2000 = 3,
		/// <summary>
		/// Windows Vista: taskbar notification area. Shell32.dll Version 6.0 or above.
		/// </summary>
		Vista = 4,
	}
}
