using Chloe.Annotations;
using Newtonsoft.Json;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 证券自定义分类集合
    /// </summary>
    public class EX_SecurityCustomSets
    {
        /// <summary>
        /// 自定义证券类型编码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string CustomTypeCode { get; set; }

        /// <summary>
        /// 证券代码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 证券
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public EX_Stock ExStock { get; set; }

        /// <summary>
        /// 期货
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public EX_FutureCommon ExFuture { get; set; }

        /// <summary>
        /// 期权
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public EX_Option ExOption { get; set; }
    }
}
