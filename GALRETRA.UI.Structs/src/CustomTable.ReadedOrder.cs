using Chloe.Annotations;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 已读委托视图模型对象
    /// </summary>
    [Table]
    public class ReadedOrder
    {
        /// <summary>
        /// 委托唯一标识
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string OrderID { get; set; }
    }
}
