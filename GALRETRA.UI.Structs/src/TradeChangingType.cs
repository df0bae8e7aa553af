namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// Reason a cash or position balance changed. Zero is the unset value and has no Description.
    /// The comments note which balance each reason touches and the display colour.
    /// </summary>
    public enum TradeChangingType : int
    {
        UnknownTradeChangingType = 0,
        /// <summary>
        /// StockPosition（S08）
        /// </summary>
        [System.ComponentModel.Description("存管调整")]
        DepositoryAdjust = 1,
        /// <summary>
        /// CASH（直接冻结，蓝色显示）							
        /// </summary>
        [System.ComponentModel.Description("交易冻结")]
        TradeFrozen = 2,
        /// <summary>
        ///  CASH（红色显示）
        /// </summary>
        [System.ComponentModel.Description("回报解冻")]
        ReportUnfrozen = 3,
        /// <summary>
        /// 证券分红扣税（得到的证券冻结）、
        /// 扣税（证券、资金均冻结）、
        /// 司法冻结（证券直接冻结）、
        /// 科创板下单冻结证券和分红得 到权益冻结证券（红）、
        /// 最后清算将科创板权益冻结的证券解冻（蓝）
        /// </summary>
        [System.ComponentModel.Description("日终清算")]
        EodClearing = 4,
        /// <summary>
        /// "FICC 融资费（资金冻结）
        /// FICC 证分红税（证券）"
        /// </summary>
        [System.ComponentModel.Description("融资融券收市处理")]
        MarginClosing = 5
    }
}
