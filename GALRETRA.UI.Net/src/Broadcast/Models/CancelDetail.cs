/*
 * A cancel-detail frame that is broadcast as MsgType.CancelDetail and stored as a table row. Its
 * composite primary key is Guid, Account, MdSymbol, ClientOrderID and OrderID. Update merges a
 * newer detail for the same row into this instance and notifies bound listeners.
 */
using Chloe.Annotations;
using System;

namespace GALRETRA.UI.Net.Broadcast.Models
{
    /// <summary>
    /// 撤单详情
    /// </summary>
    [Serializable]
    [MsgType(MsgType.CancelDetail)]
    [Table]
    public class CancelDetail : BaseModel,IDate
    {
        [Column(IsPrimaryKey = true)]
        public string Guid { get; set; }
        /// <summary>
        /// 请求账户
        /// </summary>
        public int ClientId { get; set; }
        [Column(IsPrimaryKey = true)]
        public int Account { get; set; }
        [Column(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }
        public long CancelQty { get; set; }
        [Column(IsPrimaryKey = true)]
        public long ClientOrderID { get; set; }
        [Column(IsPrimaryKey = true)]
        public long OrderID { get; set; }
        public bool IsCancelReject { get; set; }
        public com.galretra.api.TRXOrderStatus Status { get; set; }
        public string ErrorMsg { get; set; }
        public string OrderGuid { get; set; }
        /// <summary>
        /// Copies only the mutable outcome fields. The key columns, ClientId, OrderGuid and Date
        /// are left unchanged. All five assignments happen before any notification fires, so a
        /// handler that reads any of these fields already sees the new values.
        /// </summary>
        public void Update(CancelDetail detail)
        {
            Status = detail.Status;
            IsCancelReject = detail.IsCancelReject;
            TransTime = detail.TransTime;
            CancelQty = detail.CancelQty;
            ErrorMsg = detail.ErrorMsg;
            RaisePropertyChanged(nameof(Status));
            RaisePropertyChanged(nameof(IsCancelReject));
            RaisePropertyChanged(nameof(TransTime));
            RaisePropertyChanged(nameof(CancelQty));
            RaisePropertyChanged(nameof(ErrorMsg));
        }
        //分区字段，便于Sqllite做分区
        public DateTime Date { get; set; } = DateTime.Now.Date;
    }
}
