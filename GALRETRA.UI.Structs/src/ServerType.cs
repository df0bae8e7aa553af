namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 服务器类型
    /// </summary>
    public enum ServerType
    {
        /// <summary>
        /// 连接认证服务器
        /// </summary>
        [System.ComponentModel.Description("认证服务器")]
        Authentification = 0,
        /// <summary>
        /// 连接交易服务器
        /// </summary>
        [System.ComponentModel.Description("交易服务器")]
        Trading = 1,
        /// <summary>
        /// 连接查询服务器
        /// </summary>
        [System.ComponentModel.Description("查询服务器")]
        Querying = 2,
        /// <summary>
        /// 连接行情服务器
        /// </summary>
        [System.ComponentModel.Description("行情服务器")]
        Market = 3,
    }
}
