/*
 * A table-mapped entity whose only column is the string primary key ID.
 */
using Chloe.Annotations;

namespace GALRETRA.UI.Framework.DataStructs
{
    /// <summary>
    /// 快捷持仓设置
    /// </summary>
    [Table]
    public class QuickPositionSetting
    {
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; }
    }
}
