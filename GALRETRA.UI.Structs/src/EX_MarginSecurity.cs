using System;
using Chloe.Annotations;
using com.galretra.api;
using Newtonsoft.Json;
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 融资融券 基础证券
    /// </summary>
    [Table]
    public class EX_MarginSecurity:BaseViewModel
    {
        /// <summary>
        /// 资产单位价格
        /// </summary>   
        public double Asset_Price { get; set; }
        /// <summary>
        /// 源地
        /// </summary>
        public TRXMarket Destination{ get; set; }
        /// <summary>
        /// 证券
        /// </summary>
        [NotMapped]
        public EX_Stock EX_Stock { get; set; }
        /// <summary>
        /// 交易所编号
        /// </summary>
        [JsonIgnore]
        public Exchange Exchange { get; set; }

        /// <summary>
        /// 融资底线
        /// </summary>
        public double Fin_Float_Ratio { get; set; }

        /// <summary>
        /// 保证金比例
        /// </summary>
        public double Fin_Ratio { get; set; }

        /// <summary>
        /// 融资状态
        /// </summary>
        public SecurityStatus Fin_Status { get; set; }

        /// <summary>
        /// mdsymbol（行情服务中唯一的工具标识）
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        /// <summary>
        /// 融券底线
        /// </summary>
        public double Slo_Float_Ratio { get; set; }

        /// <summary>
        /// 保证金比例
        /// </summary>
        public double Slo_Ratio { get; set; }

        /// <summary>
        /// 融券状态
        /// </summary>
        public SecurityStatus Slo_Status { get; set; }

        /// <summary>
        /// 合约代码
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 交易日
        /// </summary>
        public DateTime TradingDay { get; set; }

        /// <summary>
        /// update_time
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
