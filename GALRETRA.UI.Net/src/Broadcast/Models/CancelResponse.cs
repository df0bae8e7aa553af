using Chloe.Annotations;
using System;

namespace GALRETRA.UI.Net.Broadcast.Models
{
    /// <summary>
    /// 撤单应答
    /// </summary>
    [Serializable]
    [MsgType(MsgType.CancelResponse)]
    [Table]
    public class CancelResponse : BaseModel,IDate
    {
        /// <summary>
        /// 请求账户
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int ClientId { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string Guid { get; set; }
        /// <summary>
        /// 撤单标的
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }
        /// <summary>
        /// 撤单数量
        /// </summary>
        public long CancelQty { get; set; }
        /// <summary>
        /// 是否撤单成功
        /// </summary>
        public bool IsSuccess { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMsg { get; set; }
        //分区字段，便于Sqllite做分区
        public DateTime Date { get; set; } = DateTime.Now.Date;
    }
}
