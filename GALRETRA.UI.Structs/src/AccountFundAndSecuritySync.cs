namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 账户的资金和持仓同步  [获取资金和持仓是通过是否有VIP标识， 允许查询：VIP  不允许查询：Operator ]；主通道和平台交易员方式访问，不存储到数据库
    /// </summary>
    public class AccountFundAndSecuritySync
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public int AccountID { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartDay { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndDay { get; set; }
    }
}
