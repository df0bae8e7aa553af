using static GALRETRA.UI.Utility.AppLog;
using GALRETRA.UI.Utility;
using System;
using Chloe.Annotations;
using com.galretra.api;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 期货合约
    /// </summary>
    [Table]
    public class EX_Future : IPinYin
    {
        /// <summary>
        /// 合约乘数
        /// </summary>
        public double ContactMultiplier { get; set; }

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
        /// 生效日期
        /// </summary>
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// 交易所代码
        /// </summary>
        public Exchange Exchange { get; set; }

        /// <summary>
        /// 到期日期
        /// </summary>
        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// This is the raw JSON and the mapped column. FutureExtensionType and FutureTypeCode are
        /// derived from it in the setter below.
        /// </summary>
        string extensionType;
        /// <summary>
        /// 扩展合约属性(Json)
        /// </summary>        
        public string ExtensionType
        {
            get { return extensionType; }
            // Assigning this property, which happens when the object is loaded or deserialized,
            // fills in FutureExtensionType and FutureTypeCode. Setting those two directly does not
            // update this string.
            set
            {
                // The raw value is stored before parsing, so the string is kept even when parsing
                // fails.
                extensionType = value;
                try
                {
                    // A null or whitespace value skips parsing. FutureExtensionType then keeps
                    // whatever object it already held; it is not cleared.
                    if (!string.IsNullOrWhiteSpace(extensionType))
                    {
                        FutureExtensionType = extensionType.ToObject<FutureExtensionType>();
                    }
                    // This check is not inside the parse branch. When the new string is blank or
                    // fails to parse, FutureTypeCode is re-derived from the previous
                    // FutureExtensionType, if there is one.
                    if (FutureExtensionType != null)
                    {
                        // FutureTypeCode is overwritten from the parsed contract type. Any
                        // FutureTypeCode assigned earlier is lost whenever a non-null extension
                        // object is present.
                        FutureTypeCode = FutureExtensionType.ContractType;
                    }
                }
                catch (Exception e)
                {
                    // Parse errors are logged and swallowed, so a property set from the database
                    // or JSON never throws here. The object is left with the raw string and its
                    // earlier derived values.
                    ShellLogger.Error(e.ToString());
                }

            }
        }

        /// <summary>
        /// 合约名称
        /// </summary>
        [PinYinTarget]
        public string FullName { get; set; }

        /// <summary>
        /// 扩展合约属性
        /// </summary>
        [NotMapped]
        public FutureExtensionType FutureExtensionType { get; set; }

        /// <summary>
        /// 期货合约品种中文名称
        /// </summary>
        public string FutureKindName { get; set; }

        /// <summary>
        /// 期货合约类型
        /// </summary>
        public FutureContractType FutureTypeCode { get; set; }

        /// <summary>
        /// 上限价
        /// </summary>
        public double HighLimitedPrice { get; set; }

        /// <summary>
        /// 是否为实质合约
        /// </summary>
        public bool IsReal { get; set; }

        /// <summary>
        /// 是否交易
        /// </summary>
        public bool IsTrading { get; set; }

        /// <summary>
        /// 交割日
        /// </summary>
        public DateTime LastDeliveryDate { get; set; }

        /// <summary>
        /// 最后交易日
        /// </summary>
        public DateTime LastTradeDate { get; set; }

        /// <summary>
        /// 最后交易时间，最终成交时间
        /// </summary>
        public DateTime LastTradeTime { get; set; }

        /// <summary>
        /// 多头保证金率，8007
        /// </summary>
        public double LongMarginRatio { get; set; }

        /// <summary>
        /// 下限价
        /// </summary>
        public double LowLimitedPrice { get; set; }

        /// <summary>
        /// 市场
        /// </summary>
        public TRXMarket Market { get; set; }

        /// <summary>
        /// 头寸上限
        /// </summary>
        public double MarketPosition { get; set; }

        /// <summary>
        /// 市价对价许可
        /// </summary>
        public bool MarketPricePermit { get; set; }

        /// <summary>
        /// 限价单的最大成交数量
        /// </summary>
        public int MaxLimitOrderVolume { get; set; }

        /// <summary>
        /// 市价单的最大成交数量
        /// </summary>
        public int MaxMarketOrderVolume { get; set; }

        /// <summary>
        /// mdsymbol（行情服务中唯一的工具标识）
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        /// <summary>
        /// 限价单的最小成交数量
        /// </summary>
        public int MinLimitOrderVolume { get; set; }

        /// <summary>
        /// 市价单的最小成交数量
        /// </summary>
        public int MinMarketOrderVolume { get; set; }

        /// <summary>
        /// 拼音
        /// </summary>
        public string PinYin { get; set; }

        /// <summary>
        /// 昨持仓
        /// </summary>
        public double PreMarketPosition { get; set; }

        /// <summary>
        /// 昨收盘价
        /// </summary>
        public double PreSettlementPrice { get; set; }

        /// <summary>
        /// 品种
        /// </summary>
        public string ProductID { get; set; }

        /// <summary>
        /// 市场交易时段规则,0 普通 1 相对期权执行价
        /// </summary>
        public SessionRuleType SessionRuleCode { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public DateTime SettlementDate { get; set; }

        /// <summary>
        /// 交割月（1-12）
        /// </summary>
        public int SettlementMonth { get; set; }

        /// <summary>
        /// 收盘价
        /// </summary>
        public double SettlementPrice { get; set; }

        /// <summary>
        /// 空头保证金率 8008
        /// </summary>
        public double ShortMarginRatio { get; set; }

        /// <summary>
        /// 合约名称(4320,8005)
        /// </summary>
        public string ShortName { get; set; }
                
        /// <summary>
        /// 合约代码
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 最小变动价位
        /// </summary>
        public double TickSize { get; set; }

        /// <summary>
        /// 交易规则,精确、近似
        /// </summary>
        public TradeRuleType TradingRuleCode { get; set; }

        /// <summary>
        /// 标的市场
        /// </summary>
        public ExDestination UnderlyingDestination { get; set; }

        /// <summary>
        /// 参考标的tsymbol,对外行情输出,如果当前合约对应的ID是无效的，即源市场找不到有效的合约，那么此字段返回无效，不是”该合约没有标的指向”
        /// </summary>
        public string UnderlyingSymbol { get; set; }

        /// <summary>
        /// 当前合约是否有效
        /// </summary>
        public bool Valid { get; set; }

    }
}
