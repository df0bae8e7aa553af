using com.galretra.api;
using Chloe.Annotations;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 期货合约类型
    /// </summary>
    [Table]
    public class EX_FutureType
    {
        /// <summary>
        /// 平仓处理类型
        /// </summary>
        public CloseDealTypeType CloseDealType { get; set; }

        /// <summary>
        /// 期货合约类型
        /// </summary>
        public ExDestination Destination { get; set; }

        /// <summary>
        /// 交易所品种代码
        /// </summary>
        public string ExchangeProductID { get; set; }

        /// <summary>
        /// 品种类型
        /// </summary>
        public ProductClassType FutureProductClass { get; set; }

        /// <summary>
        /// 品种代码
        /// </summary>        
        [ColumnAttribute(IsPrimaryKey = true)]
        public string FutureProductID { get; set; }

        /// <summary>
        /// 品种名称
        /// </summary>
        public string FutureProductName { get; set; }

        /// <summary>
        /// 最大限价单数量
        /// </summary>
        public long MaxLimitOrderVolume { get; set; }

        /// <summary>
        /// 最大市价单数量
        /// </summary>
        public long MaxMarketOrderVolume { get; set; }

        /// <summary>
        /// 最小限价单数量
        /// </summary>
        public long MinLimitOrderVolume { get; set; }

        /// <summary>
        /// 抵补资金运用范围
        /// </summary>
        public MortgageFundUseRangeType MortgageFundUseRange { get; set; }

        /// <summary>
        /// 持仓日期类型
        /// </summary>
        public PositionDateTypeType PositionDateType { get; set; }

        /// <summary>
        /// 持仓类型
        /// </summary>
        public PositionTypeType PositionType { get; set; }

        /// <summary>
        /// 最小变动价格
        /// </summary>
        public double PriceTick { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 交易币种
        /// </summary>
        public string TradeCurrencyID { get; set; }

        /// <summary>
        /// 标的物数量
        /// </summary>
        public double UnderlyingMultiple { get; set; }

        /// <summary>
        /// 合约数量乘数
        /// </summary>
        public long VolumeMultiple { get; set; }
    }
}
