namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// Where a security classification comes from: standard, custom, bond or issuer rating,
    /// extended, plus two kinds that only some markets use. Members have no explicit values, so
    /// inserting one renumbers every later member.
    /// </summary>
    public enum SecurityTypeSource
    {
        #region 通用
        /// <summary>
        /// 标准分类
        /// </summary>
        [System.ComponentModel.Description("标准分类")]
        Common,
        /// <summary>
        /// 自定义分类
        /// </summary>
        [System.ComponentModel.Description("自定义分类")]
        Custom,
        /// <summary>
        /// 债项评级
        /// </summary>
        [System.ComponentModel.Description("债项评级")]
        Bond,
        /// <summary>
        /// 主体评级
        /// </summary>
        [System.ComponentModel.Description("主体评级")]
        Main,
        /// <summary>
        /// 扩展分类
        /// </summary>
        [System.ComponentModel.Description("扩展分类")]
        Extend,

        #endregion

        #region 特有

        /// <summary>
        /// 持仓量主力合约
        /// </summary>
        [System.ComponentModel.Description("持仓量主力合约")]
        HoldSharesMainContType,
        /// <summary>
        /// 合约类型
        /// </summary>
        [System.ComponentModel.Description("合约类型")]
        ContractType,
        /// <summary>
        /// 货币基金
        /// </summary>
        [System.ComponentModel.Description("货币基金")]
        MonetaryFund
        #endregion
    }
}
