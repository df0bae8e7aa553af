using Chloe.Annotations;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 数据库操作配置
    /// </summary>
    [Table]
    public class SqlConfig
    {
        /// <summary>
        /// 数据库中未完成的个数
        /// </summary>
        public int? DBUnCompleted { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// 数据更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
