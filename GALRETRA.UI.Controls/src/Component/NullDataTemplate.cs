namespace GALRETRA.UI.Controls.Component
{
    /// <summary>
    /// 空白数据模板
    /// </summary>
    public enum NullDataTemplate
    {
        /// <summary>
        /// 做市指令
        /// </summary>
        NullTradeInstruct,
        /// <summary>
        /// 交易账户
        /// </summary>
        NullTradeAccount
    }
}
