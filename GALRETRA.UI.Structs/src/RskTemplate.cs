using Chloe.Annotations;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 风控模板
    /// </summary>
    public class RskTemplate
    {
        /// <summary>
        /// 模板编码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string TemplateCode { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 风控类别编码
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// 计算类型
        /// </summary>
        public RuleCalType CalType { get; set; }

        /// <summary>
        /// 风控类别
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public RskType RskType { get; set; }
    }

    /// <summary>
    /// 风控类别
    /// </summary>
    public class RskType
    {
        /// <summary>
        /// 类别编码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string TypeCode { get; set; }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 适用的规则类型
        /// </summary>
        public List<RuleType> Scope { get; set; } = new List<RuleType>();
    }

    /// <summary>
    /// 风控证券集合
    /// </summary>
    public class RskSymbolSet
    {
        /// <summary>
        /// 规则ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int RuleID { get; set; }

        /// <summary>
        /// 证券代码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        /// <summary>
        /// 集合类型
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public RuleSetType SetType { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }
    }

    /// <summary>
    /// 风控界面使用的证券分类
    /// </summary>
    public class CommonSecurityType
    {
        /// <summary>
        /// 分类编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 分类来源
        /// </summary>
        public SecurityTypeSource SecurityTypeSource { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        public int SortCode { get; set; }
    }
}
