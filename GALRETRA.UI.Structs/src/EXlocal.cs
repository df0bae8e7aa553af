using GALRETRA.UI.CSS;
using System;
using Chloe.Annotations;
using com.galretra.api;
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using com.dalbevan.galretra.mdapi;
using Newtonsoft.Json;

namespace GALRETRA.UI.Structs
{
    #region Sync服务器返回数据

    public class ETFSyncInfo
    {
        /// <summary>
        /// 最后一条ETF成份股的Symbol
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 同步地址
        /// </summary>
        public TRXMarket Destination { get; set; }
    }
    #endregion

    /// <summary>
    /// 担保证券视图模型
    /// </summary>
    [Table]
    public class EX_CollateralSecurity
    {
        /// <summary>
        /// 资产价格
        /// </summary>
        public double AssetPrice { get; set; }

        /// <summary>
        /// 转换比列
        /// </summary>
        public double ConversionRate { get; set; }

        /// <summary>
        /// 交易柜台标识
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public long DeskId { get; set; }

        /// <summary>
        /// 交易柜台名称
        /// </summary>
        public TRXMarket Destination { get; set; }

        /// <summary>
        /// 上浮比例
        /// </summary>
        public double FloatRatio { get; set; }

        /// <summary>
        /// 图谱代码编号(主键） [图谱代码.上交所or深交所，没有归属地]
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        /// <summary>
        /// 买卖状态（配股）
        /// </summary>
        public FundStatus SellBuyStatus { get; set; }

        /// <summary>
        /// 停牌状态
        /// </summary>
        public SecurityStatus Status { get; set; }

        /// <summary>
        /// 证券代码编号
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 交易日
        /// </summary>
        public DateTime TradingDay { get; set; }

        /// <summary>
        /// 数据更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }


        // 委托时间 前端自己生成，传服务端
        public DateTime OrderTime { get; set; }
    }

    /// <summary>
    /// ETF成份股视图模型
    /// </summary>
    [Table]
    public class EX_ETFBasket
    {
        /// <summary>
        /// 内部使用的证券信息对象
        /// </summary>
        [NotMapped]
        private EX_Stock exStock;

        /// <summary>
        /// 证券交易所
        /// </summary>
        public TRXMarket Destination { get; set; }

        /// <summary>
        /// 折价比率
        /// </summary>
        public double DiscountRatio { get; set; }

        /// <summary>
        /// 证券信息
        /// </summary>
        [NotMapped]
        public EX_Stock ExStock
        {
            // The setter copies the identity fields from the stock; the getter only returns the
            // stored object.
            get { return exStock; } 
            set
            {
                exStock = value;
                // Setting null clears only the object reference; the copied fields keep their
                // previous values.
                if (value != null)
                {
                    // A null Destination on the stock becomes the enum's default value.
                    Destination = value.Destination.GetValueOrDefault();  // 交易所
                    MdSymbol = value.MdSymbol;                            // 图谱代码
                    Symbol = value.Symbol;                                // 产品代码
                    ShortName = value.ShortName;                          // 证券简称
                }
            }
        }

        /// <summary>
        /// ETF图谱代码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MdETFSymbol { get; set; }

        /// <summary>
        /// 图谱代码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        /// <summary>
        /// 溢价比率
        /// </summary>
        public double PremiumRatio { get; set; }

        /// <summary>
        /// 成分股数量
        /// </summary>
        public long Quantity { get; set; }

        /// <summary>
        /// ETF替代类型
        /// </summary>
        public ETFReplaceFlag ReplaceFlag { get; set; }

        /// <summary>
        /// 上海市场替代金额
        /// </summary>
        public double ShCashSubstitute { get; set; }

        /// <summary>
        /// 证券简称
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// 证券代码编号
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 深圳市场申购替代金额
        /// </summary>
        public double SzCreationCashSubstitute { get; set; }

        /// <summary>
        /// 深圳市场赎回替代金额
        /// </summary>
        public double SzRedemptionCashSubstitute { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; } = DateTime.Now;
        /// <summary>
        /// 数据更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; } = DateTime.Now;
    }

    /// <summary>
    /// ETF视图模型
    /// </summary>
    [Table]
    public class EX_ETFSecurity: BaseViewModel
    {
        /// <summary>
        /// 内部使用的ETF基金编号
        /// </summary>
        private string fundID;

        /// <summary>
        /// 内部使用的ETF基金名称
        /// </summary>
        private string fundName;

        /// <summary>
        /// 是否允许跨市场转托管
        /// </summary>
        public bool CrossMarket { get; set; }

        /// <summary>
        /// 交易所
        /// </summary>
        public TRXMarket Destination { get; set; }

        /// <summary>
        /// ETF是否允许交易
        /// </summary>
        public bool EnableTrading { get; set; }

        /// <summary>
        /// 预估的现金替补
        /// </summary>
        public double EstimateCashComponet { get; set; }

        /// <summary>
        /// ETF基金编号
        /// </summary>
        public string FundID
        {
            // Set raises property change notifications so bound views refresh.
            get { return this.fundID; }
            set { Set(() => FundID, ref fundID, value); }
        }

        /// <summary>
        /// ETF成分股基金名称
        /// </summary>
        public string FundName
        {
            get { return this.fundName; }
            set { Set(() => FundName, ref fundName, value); }
        }

        /// <summary>
        /// ETF成分股
        /// </summary>
        [NotMapped]
        public DispatcherObservableCollection<EX_ETFBasket> Legs
        {
            // Starts as an empty collection, not null; it is not stored in the table.
            get { return legs; }
            set { Set(() => Legs, ref legs, value); }
        }

        /// <summary>
        /// 自定义篮子中的最新清单的数量,与此次最新篮子清单ID一致
        /// </summary>
        public long LotSize { get; set; }

        /// <summary>
        /// 现金替代比例上限,采用小数表示.如:0.1 表示10% 该数值目前用于计算现金差额,没有实际用处,可以ETF为填写0此处是实际申购量不超过5%理论申购量的保证。
        /// </summary>
        public double MaxCashRatio { get; set; }

        /// <summary>
        /// ETF主键 例如: SH510300
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MdETFSymbol { get; set; }

        /// <summary>
        /// 图谱代码编号
        /// </summary>
        public string MdFundID { get; set; }

        /// <summary>
        /// 最小现金替代比例(深圳因为退补现金, 此值为0), 上海则为T-1日计算的当前ETF的净申购现金值
        /// </summary>
        public double PreCashComponent { get; set; }

        /// <summary>
        /// T-1日计算的当前ETF的净值(收盘价)
        /// </summary>
        public double PreNAV { get; set; }

        /// <summary>
        /// T-1日计算的当前ETF的单位净值(申赎单位, 收盘为准)
        /// </summary>
        public double PreNAVperCU { get; set; }

        /// <summary>
        /// 是否发布IPOV/INAV 
        /// </summary>
        public bool Publish { get; set; }

        /// <summary>
        /// ETF成分股记录条数,有几只股票记录数就是几
        /// </summary>
        public int Recordnum { get; set; }

        /// <summary>
        /// ETF状态：0-开盘 1-收盘 2-暂停 3-休市 4-停牌 5-非交易日' ETF当前的状态。 这里需要着重解释“暂停”：当ETF处于暂停状态时， 在某ETF暂停期间当日不能申购和赎回的状态，但是可以在二级市场买卖(深市)。
        /// </summary>
        public ETFStatus Status { get; set; }

        /// <summary>
        /// 证券信息
        /// </summary>
        [NotMapped]
        public EX_Stock Stock { get => DataCoachGet.GetStock(MdETFSymbol); }

        /// <summary>
        /// 证券代码编号
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 当日预估深市申购现金替代比例预估值，采用小数进制表示
        /// </summary>
        public double SzCreationLimit { get; set; }

        /// <summary>
        /// 当日预估深市赎回现金替代比例预估值，采用小数进制表示
        /// </summary>
        public double SzRedemptionLimit { get; set; }

        /// <summary>
        /// 内部使用的成份股对象
        /// </summary>
        [NotMapped]
        private DispatcherObservableCollection<EX_ETFBasket> legs = new DispatcherObservableCollection<EX_ETFBasket>();

        /// <summary>
        /// 前交易日
        /// </summary>
        public DateTime PreTradingDay { get; set; } = DateTime.Now.AddDays(-1);

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; } = DateTime.Now;

        /// <summary>
        /// 交易日
        /// </summary>
        public DateTime TradingDay { get; set; } = DateTime.Now;

        /// <summary>
        /// 数据更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; } = DateTime.Now;
    }

    /// <summary>
    /// 汇率视图模型
    /// </summary>
    [Table]
    public class EX_ExchangeRate
    {
        /// <summary>
        /// 卖出价格参考汇率
        /// </summary>
        public double AskRefRate { get; set; }

        /// <summary>
        /// 卖出价格结算汇率
        /// </summary>
        public double AskSettleRate { get; set; }

        /// <summary>
        /// 买入价格参考汇率
        /// </summary>
        public double BidRefRate { get; set; }

        /// <summary>
        /// 买入价格结算汇率
        /// </summary>
        public double BidSettleRate { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public Currency Currency { get; set; }

        /// <summary>
        /// 市场声明/交易所属性(主键之一)
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public TRXMarket Destination { get; set; } = TRXMarket.SH_A;

        /// <summary>
        /// 同步时间(内部)
        /// </summary>
        public DateTime SyncTime { get; set; } = DateTime.Now;

        /// <summary>
        /// 交易日(主键之一)
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public DateTime TradingDay { get; set; } = DateTime.Now.Date;
    }

    /// <summary>
    /// 限价规则视图模型
    /// </summary>
    [Table]
    public class EX_PriceLimit: BaseViewModel
    {
        /// <summary>
        /// 内部证券类型使用的属性
        /// </summary>
        private EX_SecurityType ex_SecurityType;

        /// <summary>
        /// 证券类型
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public EX_SecurityType EX_SecurityType
        {
            // Setting the type also sets the TypeCode primary key from it.
            get { return this.ex_SecurityType; }
            set
            {
                Set(() => this.EX_SecurityType, ref ex_SecurityType, value);
                // Setting null leaves TypeCode as it was.
                if (value != null)
                {
                    // TypeCode is the text form of SecurityTypeCode and is the table's key.
                    TypeCode = value.SecurityTypeCode.ToString();
                }
            }
        }
        /// <summary>
        /// 价格高限
        /// </summary>
        public double HighLimit { get; set; }

        /// <summary>
        /// 价格底限
        /// </summary>
        public double LowLimit { get; set; }

        /// <summary>
        /// 证券类型代码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string TypeCode { get; set; }
    }

    /// <summary>
    /// 账户视图模型
    /// </summary>
    public class EX_SaftyConfigs
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public int AccountID { get; set; }

        /// <summary>
        /// 是否统计撤单个数,true表示开启 false/没有表示关闭
        /// </summary>
        public bool IsCalculateCancel { get; set; } = true;

        /// <summary>
        /// 单交易所统计，true表示开启 false/没有表示关闭
        /// </summary>
        public bool IsPerExchange { get; set; } = true;

        /// <summary>
        /// 撤单比例
        /// </summary>
        public double CancelRatio { get; set; }

        /// <summary>
        /// 无效报单比例
        /// </summary>
        public double InvalidRatio { get; set; }

        /// <summary>
        /// 总撤单数量
        /// </summary>
        public int MaxCancelNum { get; set; }

        /// <summary>
        /// 最大报单个数
        /// </summary>
        public int MaxOrderNum { get; set; }

        /// <summary>
        /// 最大报单量
        /// </summary>
        public int MaxOrderQty { get; set; }

        /// <summary>
        /// 在1秒内的撤单笔数
        /// </summary>
        public int OneSecondCancelNum { get; set; }

        /// <summary>
        /// 比率
        /// </summary>
        public int Rate { get; set; }

        /// <summary>
        /// 成交比率
        /// </summary>
        public double TradeRatio { get; set; }
    }

    /// <summary>
    /// 证券类型定义视图模型
    /// </summary>
    public class EX_SecurityCustomType
    {
        /// <summary>
        /// 内部使用的客户信息
        /// </summary>
        [JsonIgnore]
        private CsrCustomer csrCustomer;

        /// <summary>
        /// 自定义证券类型编码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string CustomTypeCode { get; set; }

        /// <summary>
        /// 自定义证券类型名称
        /// </summary>
        public string CustomTypeName { get; set; }

        /// <summary>
        /// 排序字段（从小到大,hashmap定义编码单位100,初始化用户自定义的字段）
        /// </summary>
        public int SortCode { get; set; }

        /// <summary>
        /// 内部使用的风控层级所属客户ID
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// 客户信息
        /// </summary>
        [JsonIgnore]
        public CsrCustomer CsrCustomer
        {
            // Setting the customer also copies its CustomerID so the ID survives serialization,
            // which skips this object.
            get { return csrCustomer; }
            set
            {
                csrCustomer = value;
                // Setting null keeps the last CustomerID.
                if (value != null)
                {
                    CustomerID = this.CsrCustomer.CustomerID;
                }
            }
        }
        /// <summary>
        /// 风控层级
        /// </summary>
        public RiskScope Scope { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }
    }

    /// <summary>
    /// 完整证券类型定义视图模型
    /// </summary>
    public class FullSecurityCustomType : EX_SecurityCustomType
    {
    }
}
