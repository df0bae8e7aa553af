/*
 * Holds one bank cash-transfer record: bank and fund account, entrust number, balance before and
 * after, status, rejection or bank error text, source and time. It derives from
 * NotifyPropertyChanged, but its members are plain auto-properties.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using System;

namespace GALRETRA.UI.Structs
{
    public class BankBalanceRecord : NotifyPropertyChanged
    {
        public double Balance { get; set; }

        public string BankErrorInfo { get; set; }
        public string BankName { get; set; }
        public string EntrustNo { get; set; }
        public string FundAccount { get; set; }
        public double PostBalance { get; set; }
        public string RejectReason { get; set; }
        public CashTransferSource Source { get; set; }
        public string Status { get; set; }
        public string TradeName { get; set; }
        public DateTime TransferTime { get; set; }
    }
}
