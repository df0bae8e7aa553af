/*
 * Supplies the price-type choices for the order-type dropdown as MarketPrice items, each pairing a
 * display name with a TRXPriceType. Each factory builds a new list: the SH list has five entries
 * and the SZ list has seven, adding FAR_BEST and NEAR_BEST. Both lists begin with LIMIT, and
 * OptionOrderViewModel relies on this when it preselects the first entry.
 */
using GALRETRA.UI.Utility;
namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 交易委托-下拉框
    /// </summary>
    public class MarketPriceList : DispatcherObservableCollection<MarketPriceList.MarketPrice>
    {
        #region 公共类

        /// <summary>
        /// 市价
        /// </summary>
        public class MarketPrice
        {
            /// <summary>
            /// 市价名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 市价类型
            /// </summary>
            public com.galretra.api.TRXPriceType PriceType { get; set; }
        }

        #endregion 公共类

        #region Public 构造函数

        /// <summary>
        /// A parameterless constructor lets the factories fill the list with collection
        /// initializers.
        /// </summary>
        public MarketPriceList()
        {
        }

        #endregion Public 构造函数

        #region Public 方法

        /// <summary>
        /// Used for options whose destination is SH_A, and also as the default list before any
        /// contract is chosen.
        /// </summary>
        public static MarketPriceList GetSHOptionMarketPriceList()
        {
            return new MarketPriceList()
            {
                new MarketPrice(){ Name = "普通限价", PriceType = com.galretra.api.TRXPriceType.LIMIT},
                new MarketPrice(){ Name = "沪期权限价申报FOK", PriceType = com.galretra.api.TRXPriceType.LIMIT_FILL_OR_KILL },
                new MarketPrice(){ Name = "即时成交剩余转撤销" ,PriceType = com.galretra.api.TRXPriceType.BEST_OR_CANCEL },
                new MarketPrice(){ Name = "全部成交或撤销" , PriceType = com.galretra.api.TRXPriceType.FILL_OR_KILL },
                new MarketPrice(){ Name = "最优五档即时成交剩余转限价", PriceType = com.galretra.api.TRXPriceType.BEST5_OR_CANCEL },
            };
        }

        /// <summary>
        /// Used for every option whose destination is not SH_A.
        /// </summary>
        public static MarketPriceList GetSZOptionMarketPriceList()
        {
            return new MarketPriceList()
            {
                new MarketPrice(){ Name = "普通限价", PriceType = com.galretra.api.TRXPriceType.LIMIT},
                new MarketPrice(){ Name = "全额成交或撤销限价申报", PriceType = com.galretra.api.TRXPriceType.LIMIT_FILL_OR_KILL },
                new MarketPrice(){ Name = "对手方最优价格", PriceType = com.galretra.api.TRXPriceType.FAR_BEST },
                new MarketPrice(){ Name="本方最优价格", PriceType = com.galretra.api.TRXPriceType.NEAR_BEST},
                new MarketPrice(){ Name = "最优五档即时成交剩余撤销", PriceType = com.galretra.api.TRXPriceType.BEST5_OR_CANCEL},
                new MarketPrice(){ Name = "即时成交剩余撤销", PriceType = com.galretra.api.TRXPriceType.BEST_OR_CANCEL },
                new MarketPrice(){ Name = "全额成交或撤单", PriceType = com.galretra.api.TRXPriceType.FILL_OR_KILL },
            };
        }

        #endregion Public 方法
    }
}
