namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// Life state of a system message.
    /// </summary>
    public enum MessageStatus
    {
        /// <summary>
        /// 未读：未读、已读
        /// </summary>
        New = 0,

        /// <summary>
        /// 关闭：关闭
        /// </summary>
        Close = 1,


    }

    /// <summary>
    /// 系统消息类型
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 指令
        /// </summary>
        [MessageType("instruct", "指令")]
        Instruct = 0
    }

    /// <summary>
    /// 系统消息展示区类型
    /// </summary>
    public enum NavType
    {
        /// <summary>
        /// Upper navigation area.
        /// </summary>
        Up = 0,
        /// <summary>
        /// Lower navigation area.
        /// </summary>
        Down = 1,
        /// <summary>
        /// Separate configuration area.
        /// </summary>
        Config = 2
    }
}
