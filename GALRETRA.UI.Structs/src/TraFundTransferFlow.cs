/*
 * Plain data holder for one fund-transfer record: amount and currency, business name, type and
 * time, record id, account number, available amount, account object and transfer type. It has no
 * logic.
 */
using System;

namespace GALRETRA.UI.Structs
{
    public class TraFundTransferFlow
    {
        public double Amount { get; set; }
        public Currency Currency { get; set; }
        public string BusinessName { get; set; }
        public string BusinessType { get; set; }
        public string RecordId { get; set; }
        public int Account { get; set; }
        public DateTime BusinessTime { get; set; }
        public double AvailableAmount { get; set; }
        public CsrAccount CsrAccount { get; set; }
        /// <summary>
        /// The type is written fully qualified because this file imports only System.
        /// </summary>
        public com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType TransferType { get; set; }
    }
}
