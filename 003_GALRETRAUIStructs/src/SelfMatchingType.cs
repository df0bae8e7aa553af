namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// How a self-trade is detected. The integer values are fixed explicitly, so stored or
    /// transmitted codes stay stable if members are reordered.
    /// </summary>
    public enum SelfMatchingType : int
    {
        /// <summary>
        /// 价格自成交
        /// </summary>
        [System.ComponentModel.Description("价格自成交")]
        PriceMatching = 0,
        /// <summary>
        /// 反向成交。买入指令按卖一委托价成交或者卖出指令按买一委托价成交
        /// </summary>
        [System.ComponentModel.Description("反向成交")]
        ReversingTrade = 1
    }
}
