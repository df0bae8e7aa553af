namespace NotifyIcon
{
	/// <summary>
	/// Icon used for balloon tips
	/// </summary>
    public enum BalloonIcon
	{
        /// <summary>
        /// Values 0 to 3 numerically match BalloonFlags None, Info, Warning and Error.
        /// </summary>
        None = 0,

        Info = 1,

        Warning = 2,

        Error = 3,
    }
}
