using com.galretra.api;
using Chloe.Annotations;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 开仓方式分类
    /// </summary>
    [Table]
    public class EX_OptionType
    {
        /// <summary>
        /// 开仓方式分类 
        /// </summary>   
        [ColumnAttribute(IsPrimaryKey = true)]
        public OptionTypeCode OptionTypeCode { get; set; }

        /// <summary>
        /// 开仓方式分类名称 
        /// </summary>
        public string OptionTypeName { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int SortCode { get; set; }
    }
}
