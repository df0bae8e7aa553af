namespace GALRETRA.UI.CSS
{
    public enum WindowButtonKinds
    {
        /// <summary>
        /// 无状态
        /// </summary>
        None,
        /// <summary>
        /// 关闭
        /// </summary>
        Close,
        /// <summary>
        /// 最大化
        /// </summary>
        Maxi,
        /// <summary>
        /// 还原
        /// </summary>
        Restore,
        /// <summary>
        /// 最小化
        /// </summary>
        Mini,
        /// <summary>
        /// Topmost is 5. Members are implicit, so inserting one earlier renumbers every member
        /// after it.
        /// </summary>
        Topmost,
    }

}
