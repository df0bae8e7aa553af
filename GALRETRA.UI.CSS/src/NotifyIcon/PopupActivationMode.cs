namespace NotifyIcon
{
	/// <summary>
	/// What mouse activation shows the popup
	/// </summary>
	public enum PopupActivationMode
	{
		/// <summary>
		/// Popup is triggered when the user left clicks on the icon
		/// </summary>
		LeftClick,
		/// <summary>
		/// Popup is triggered when the user right clicks on the icon
		/// </summary>
		RightClick,
		/// <summary>
		/// Popup is triggered when the user double clicks on the icon
		/// </summary>
		DoubleClick,
		/// <summary>
		/// Popup is triggered when the user clicks on the icon with either the right or left mouse button
		/// </summary>
		LeftOrRightClick,
		/// <summary>
		/// Popup is triggered when the user clicks on the icon with either the left button or double clicks
		/// </summary>
		LeftOrDoubleClick,
		/// <summary>
		/// Popup is triggered when the user presses the middle mouse button
		/// </summary>
		MiddleClick,
		/// <summary>
		/// Popup is shown on any mouse events
		/// </summary>
		All
	}
}
