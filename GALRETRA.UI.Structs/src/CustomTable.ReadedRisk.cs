using Chloe.Annotations;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 已读风控视图模型对象
    /// </summary>
    [Table]
    public class ReadedRisk
    {
        /// <summary>
        /// 风险消息唯一标识
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MsgUID { get; set; }
    }
}
