namespace NotifyIcon.Interop
{
	/// <summary>
	/// Change the taskbar button's tool tip from the button's button menu
	/// </summary>
	public enum NotifyCommand
	{
		/// <summary>
		/// Adds an icon to the status area.
		/// </summary>
		Add = 0, 
		/// <summary>
		/// Modifies an icon in the status area.
		/// </summary>
		Modify = 1, 
		/// <summary>
		/// Deletes an icon from the status area.
		/// </summary>
		Delete = 2, 
		/// <summary>
		/// Returns focus to the taskbar notification area.
		/// Notification area icons should use this message when they have completed their UI operation.
		/// For example, if the icon displays a shortcut menu, but the user presses ESC to cancel it,
		/// use NIM_SETFOCUS to return focus to the notification area.
		/// </summary>
		SetFocus = 3,
		/// <summary>
		/// Shell32.dll version 5.0 and later: Windows 2000 and greater. Windows 95 and Windows NT 4.0: 
		/// Use the uVersion member to specify a version.
		/// Instructs the notification area to behave according to the version number specified in the
		/// uVersion member of the structure pointed to by lpdata. This message must be called each time
		/// a NOTIFYICONDATA structure is passed with a NIM_ADD or NIM_MODIFY message.
		///	Windows XP and later: Provides extended notification information or send NIN_SELECT and NIN_KEYSELECT
		///	messages to your taskbar button's callback.
		/// </summary>
		SetVersion = 4,
	}
}
