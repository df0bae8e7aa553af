using Chloe.Annotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 证券类型
    /// </summary>
    [Table]
    public class EX_SecurityType
    {

        /// <summary>
        /// 证券类型编号 
        /// </summary>  
        [JsonConverter(typeof(StringEnumConverter))]
        [ColumnAttribute(IsPrimaryKey = true)]
        public StockType SecurityTypeCode { get; set; }

        /// <summary>
        /// 证券类型名称
        /// </summary>
        public string SecurityTypeName { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int SortCode { get; set; }
    }
}
