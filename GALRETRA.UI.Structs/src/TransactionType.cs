namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 交易表类型，用于区分交易表类型
    /// </summary>
    public enum TransactionType : int
    {
        /// <summary>
        /// 股票
        /// </summary>
        TabStockTrans = 200,
        /// <summary>
        /// 融资融券
        /// </summary>
        TabMarginTrans = 210,
        /// <summary>
        /// 期货
        /// </summary>
        TabFuturesTrans = 220,
        /// <summary>
        /// 港股
        /// </summary>
        TabHKSzStockTrans = 230,
        /// <summary>
        /// Hong Kong trades are split by the Shenzhen or Shanghai connect channel, 230 and 231.
        /// These values sit in the same numbering block as the other table codes, which step by
        /// ten.
        /// </summary>
        TabHKShStockTrans = 231
    }
}
