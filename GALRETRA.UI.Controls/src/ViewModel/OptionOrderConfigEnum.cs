namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// Option order settings that pause ordering when the price crosses a warning level.
    /// </summary>
    public enum OptionOrderConfigEnum
    {
        /// <summary>
        /// 当价格超上档警戒价时暂停下单
        /// </summary>
        UpWarm,
        /// <summary>
        /// 当价格超下档警戒价时暂停下单
        /// </summary>
        DownWarm
    }
}
