namespace NotifyIcon.Interop
{
	/// <summary>
	///  Occurs when the specified event has occurred over the icon.
	/// </summary>
	/// <remarks>
	///  The operating system truncates or rounds coordinates that exceed the system metric values SM_CXDOUBLECLK and SM_CYDOUBLECLK to ensure double-click testing functions properly. For more information about double clicking, see Remarks in WM_LBUTTONDBLCLK.
	/// </remarks>
	public enum MouseEvent
	{
        /// <summary>
        /// Occurs when the mouse pointer moves over an icon.
        /// </summary>
        MouseMove,
        /// <summary>
        /// Occurs when the user right-clicks the icon.
        /// </summary>
        IconRightMouseDown,
		/// <summary>
		/// Occurs when the user left-clicks the icon.
		/// </summary>
		/// <remarks>
		/// Windows XP and earlier only.
		/// </remarks>
		IconLeftMouseDown,
		/// <summary>
		/// Occurs when the user releases the right mouse button while the mouse pointer is over the icon.
		/// </summary>
		IconRightMouseUp,
		/// <summary>
		/// Occurs when the user releases the left mouse button while the mouse pointer is over the icon.
		/// </summary>
		IconLeftMouseUp,
		/// <summary>
		/// Occurs when the user clicks the icon with the middle mouse button.
		/// </summary>
		IconMiddleMouseDown,
		/// <summary>
		/// Occurs when the user releases the middle mouse button while the mouse pointer is over the icon.
		/// </summary>
		IconMiddleMouseUp,
		/// <summary>
		/// Occurs when the user double-clicks on the icon.
		/// </summary>
		/// <remarks>
		///  Windows XP and later. The first click of the double-click generates NIN_SELECT, followed by NIN_DBLCLK.
		/// </remarks>
		IconDoubleClick,
		/// <summary>
		/// Occurs when the balloon ToolTip is clicked.
		/// </summary>
		/// <remarks>
		/// Windows XP and earlier only. If the mouse clicked the close button, uID and hWnd will be 0. Apps should not act on this message unless uID and hWnd are valid. This could wreak havoc with apps that post a WM_NULL message every time they boot, expecting to be able to clean up if the app crashes and the system doesn't get a WM_DESTROY.
		/// </remarks>
		BalloonToolTipClicked,
	}
}
