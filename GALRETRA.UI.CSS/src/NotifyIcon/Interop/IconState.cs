namespace NotifyIcon.Interop
{
	/// <summary>
	/// Specifies whether to show an icon, a ToolTip, and balloon notifications.
	/// </summary>
    public enum IconState
	{
		/// <summary>
		/// Show an icon.
		/// </summary>
		Visible = 0x00000000,
		/// <summary>
		/// Hides an icon.
		/// </summary>
		Hidden = 0x00000001,
	}
    
}
