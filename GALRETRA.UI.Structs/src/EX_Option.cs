using System;
using Chloe.Annotations;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 期权合约
    /// </summary>
    [Table]
    public class EX_Option:IPinYin
    {
        /// <summary>
        /// 合约编码
        /// </summary>
        public string ContractID { get; set; }

        /// <summary>
        /// 认购认沽
        /// </summary>
        public CallOrPut CallOrPut { get; set; } = CallOrPut.CALL;

        /// <summary>
        /// 合约乘数
        /// </summary>
        public int ContractMultiplierUnit { get; set; }

        /// <summary>
        /// 合约简称
        /// </summary>
        [PinYinTarget]
        public string ContractSymbol { get; set; }

        /// <summary>
        /// 交割日期
        /// </summary>
        public DateTime DeliveryDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 源地
        /// </summary>
        public TRXMarket Destination { get; set; } = TRXMarket.CFFEX;

        /// <summary>
        /// 每日价格最大波动幅度
        /// </summary>
        public double DailyPriceDownLimit { get; set; }

        /// <summary>
        /// 每日价格最大波动限制值
        /// </summary>
        public double DailyPriceUpLimit { get; set; }

        /// <summary>
        /// 截至日期
        /// </summary>
        public DateTime EndDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 交易所编号
        /// </summary>
        public Exchange Exchange { get; set; }

        /// <summary>
        /// 行权价格
        /// </summary>
        public double ExercisePrice { get; set; }

        /// <summary>
        /// 行权日期
        /// </summary>
        public DateTime ExerciseDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 到期日期
        /// </summary>
        public DateTime ExpireDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 是否交易
        /// </summary>
        public bool IsTrading { get; set; }

        /// <summary>
        /// 限价委托上限
        /// </summary>
        public int LmtOrdMaxFloor { get; set; }

        /// <summary>
        /// 限价委托下限
        /// </summary>
        public int LmtOrdMinFloor { get; set; }

        /// <summary>
        /// 卖出保证金计算比例系数一
        /// </summary>
        public double MarginRatioParam1 { get; set; }

        /// <summary>
        /// 卖出保证金计算比例系数二
        /// </summary>
        public double MarginRatioParam2 { get; set; }

        /// <summary>
        /// 保证金计算基本单位
        /// </summary>
        public double MarginUnit { get; set; }

        /// <summary>
        /// mdsymbol（行情服务中唯一的工具标识）
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        /// <summary>
        /// 市价委托上限
        /// </summary>
        public int MktOrdMaxFloor { get; set; }

        /// <summary>
        /// 市价委托下限
        /// </summary>
        public int MktOrdMinFloor { get; set; }

        /// <summary>
        /// 期权类型
        /// </summary>
        public OptionType OptionType { get; set; } = OptionType.European;

        /// <summary>
        /// 拼音
        /// </summary>
        public string PinYin { get; set; }

        /// <summary>
        /// 涨跌幅限制类型
        /// </summary>
        public bool PriceLimitType { get; set; } = true;

        /// <summary>
        /// 一手对应标的资产数量
        /// </summary>
        public double RoundLot { get; set; }

        /// <summary>
        /// 昨收价
        /// </summary>
        public double SecurityClosePx { get; set; }

        /// <summary>
        /// 合约代码
        /// </summary>
        public string SecurityID { get; set; }

        /// <summary>
        /// 证券状态标志1
        /// </summary>
        public string SecurityStatusFlag1 { get; set; }

        /// <summary>
        /// 证券状态标志2
        /// </summary>
        public string SecurityStatusFlag2 { get; set; }

        /// <summary>
        /// 证券状态标志3
        /// </summary>
        public string SecurityStatusFlag3 { get; set; }

        /// <summary>
        /// 证券状态标志4
        /// </summary>
        public string SecurityStatusFlag4 { get; set; }

        /// <summary>
        /// 证券状态标志5
        /// </summary>
        public string SecurityStatusFlag5 { get; set; }

        /// <summary>
        /// 当前结算价
        /// </summary>
        public double SettlPrice { get; set; }

        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 单笔委托数量单位
        /// </summary>
        public double TickSize { get; set; }

        /// <summary>
        /// 总持仓量
        /// </summary>
        public int TotalLongPosition { get; set; }

        /// <summary>
        /// 标的证券类型
        /// </summary>
        public UnderlyingType UnderlyingType { get; set; } = UnderlyingType.UnderlyingETF;

        /// <summary>
        /// 标的证券昨收价
        /// </summary>
        public double UnderlyingClosePx { get; set; }

        /// <summary>
        /// 标的合约编码
        /// </summary>
        public string UnderlyingSecurityID { get; set; }

        /// <summary>
        /// 标的合约简称
        /// </summary>
        public string UnderlyingSymbol { get; set; }

        /// <summary>
        /// 合约版本日期
        /// </summary>
        public string UpdateVersion { get; set; }
    }
}
