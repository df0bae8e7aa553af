using Chloe.Annotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using com.galretra.api;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 行情渠道
    /// </summary>
    [Table]
    public class EX_Destination
    {

        /// <summary>
        /// 基准币种 
        /// </summary>   
        [JsonConverter(typeof(StringEnumConverter))]
        public Currency Currency { get; set; }        
        /// <summary>
        /// 市场(行情通道)
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public TRXMarket Destination { get; set; }

        /// <summary>
        /// 全称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; }
    }
}
