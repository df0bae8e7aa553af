using Chloe.Annotations;
using System;

namespace GALRETRA.UI.Net.Broadcast.Models
{
    /// <summary>
    /// 撤单请求
    /// </summary>
    [Serializable]
    [MsgType(MsgType.CancelOrder)]
    [Table]
    public class CancelOrder : BaseModel,IDate
    {
        /// <summary>
        /// Guid is the only primary key column here. Two cancel requests with the same Guid
        /// therefore map to one row, and ClientId and Account play no part in row identity.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string Guid { get; set; }
        /// <summary>
        /// 请求账户
        /// </summary>
        public int ClientId { get; set; }
        /// <summary>
        /// 请求账户
        /// </summary>
        public int Account { get; set; }
        /// <summary>
        /// 撤单数量
        /// </summary>
        public long CancelQty { get; set; }
        /// <summary>
        /// 撤单标的
        /// </summary>
        public string MdSymbol { get; set; }
        /// <summary>
        /// 撤单时间
        /// </summary>
        public DateTime CancelTime { get; set; }
        /// <summary>
        /// 报单编号
        /// </summary>
        public string ClientGuid { get; set; }
        /// <summary>
        /// 撤单条件
        /// </summary>
        public string CancelCondition { get; set; }
        //分区字段，便于Sqllite做分区
        public DateTime Date { get; set; } = DateTime.Now.Date;
    }
}
