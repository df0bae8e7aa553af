using com.galretra.api;
using Chloe.Annotations;
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 期货合约
    /// </summary>
    [Table]
    public class EX_FutureCommon
    {
        /// <summary>
        /// 组合类型
        /// </summary>
        public FtdcCombinationTypeType CombinationType { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// 交割月，8036
        /// </summary>
        public string DeliveryMonth { get; set; }

        /// <summary>
        /// 交割年，8035
        /// </summary>
        public string DeliveryYear { get; set; }

        /// <summary>
        /// 市场
        /// </summary>
        public ExDestination Destination { get; set; }

        /// <summary>
        /// 最后交割日
        /// </summary>
        public DateTime EndDelivDate { get; set; }

        /// <summary>
        /// 交易所代码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        public Exchange Exchange { get; set; }

        /// <summary>
        /// 交易所合约代码
        /// </summary>
        public string ExchangeInstID { get; set; }

        /// <summary>
        /// 到期日期
        /// </summary>
        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// 扩展合约属性
        /// </summary>
        [NotMapped]
        public FutureExtensionType ExtensionType { get; set; }

        /// <summary>
        /// 扩展合约属性(Json)
        /// </summary>        
        public string ExtensionTypeString
        {
            // The JSON text is rebuilt from ExtensionType on every read, so this column always
            // mirrors the current object. Changes made directly to ExtensionType are saved through
            // this property.
            get
            {
                // A null ExtensionType yields a null string, and storing null reads back as a null
                // object in the setter.
                return ExtensionType?.ToJson();
            }
            // Unlike EX_Future, nothing is caught here. Any exception from ToObject reaches
            // whoever assigns the property, such as the database loader or the JSON deserializer.
            set
            {
                // Only null clears the object. An empty or whitespace string is not null, so it is
                // still passed to ToObject.
                if (value != null)
                {
                    // The parsed object replaces the previous one entirely, so no fields from the
                    // old extension object carry over.
                    this.ExtensionType = value.ToObject<FutureExtensionType>();
                }
                else
                {
                    // Assigning null here is what makes a null column round-trip to a null
                    // ExtensionType.
                    this.ExtensionType = null;
                }
            }
        }

        /// <summary>
        /// 合约名称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 品种类型
        /// </summary>
        public ProductClassType FutureProductClass { get; set; }

        /// <summary>
        /// 品种代码
        /// </summary>
        public string FutureProductID { get; set; }

        /// <summary>
        /// 上限价
        /// </summary>
        public double HighLimitedPrice { get; set; }

        /// <summary>
        /// 合约生命周期状态
        /// </summary>
        public InstLifePhaseType InstLifePhase { get; set; }

        /// <summary>
        /// 是否交易
        /// </summary>
        public bool IsTrading { get; set; }

        /// <summary>
        /// 多头保证金率，8007
        /// </summary>
        public double LongMarginRatio { get; set; }

        /// <summary>
        /// 下限价
        /// </summary>
        public double LowLimitedPrice { get; set; }

        /// <summary>
        /// 最大限价单数量
        /// </summary>
        public long MaxLimitOrderVolume { get; set; }

        /// <summary>
        /// 最大保证金单边算法
        /// </summary>
        public bool MaxMarginSideAlgorithm { get; set; }

        /// <summary>
        /// 最大市价单数量
        /// </summary>
        public long MaxMarketOrderVolume { get; set; }

        /// <summary>
        /// mdsymbol（行情服务中唯一的工具标识）
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        /// <summary>
        /// 最小限价单数量
        /// </summary>
        public long MinLimitOrderVolume { get; set; }

        /// <summary>
        /// 最小市价单数量
        /// </summary>
        public long MinMarketOrderVolume { get; set; }

        /// <summary>
        /// 上市日
        /// </summary>
        public DateTime OpenDate { get; set; }

        /// <summary>
        /// 合约持仓量
        /// </summary>
        public double OpenInterest { get; set; }

        /// <summary>
        /// 期权类型
        /// </summary>
        public CallOrPut OptionsType { get; set; }

        /// <summary>
        /// 持仓日期类型
        /// </summary>
        public PositionDateTypeType PositionDateType { get; set; }

        /// <summary>
        /// 持仓类型
        /// </summary>
        public PositionTypeType PositionType { get; set; }

        /// <summary>
        /// 昨持仓
        /// </summary>
        public double PreOpenInterest { get; set; }

        /// <summary>
        /// 昨收盘价
        /// </summary>
        public double PreSettlementPrice { get; set; }

        /// <summary>
        /// 最小变动价格
        /// </summary>
        public double PriceTick { get; set; }

        /// <summary>
        /// 市场交易时段规则,0 普通 1 相对期权执行价
        /// </summary>
        public string SessionRuleCode { get; set; }

        /// <summary>
        /// 收盘价
        /// </summary>
        public double SettlementPrice { get; set; }

        /// <summary>
        /// 空头保证金率
        /// </summary>
        public double ShortMarginRatio { get; set; }

        /// <summary>
        /// 合约简称，4320，8005
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// 开始交割日
        /// </summary>
        public DateTime StartDelivDate { get; set; }

        /// <summary>
        /// 行权价
        /// </summary>
        public double StrikePrice { get; set; }

        /// <summary>
        /// 合约代码
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 交易规则,精确、近似
        /// </summary>
        public TradeRuleType TradingRuleCode { get; set; }

        /// <summary>
        /// 标的物合约代码
        /// </summary>
        public string UnderlyingInstrID { get; set; }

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
