/*
 * Plain data holder for one security-transfer order: ids, side, destination, status, stock
 * account, symbol, credit transfer type, quantity, times and an error message. Unlike the
 * fund-transfer order, it has no Set-based properties or status colour.
 */
using System;

namespace GALRETRA.UI.Structs
{
    public class TraSecurityTransferOrder
    {
        public long OrderID { get; set; }
        public int AccountID { get; set; }
        public TransferSide Side { get; set; }
        public ExDestination Destination { get; set; }
        public TransferStatus Status { get; set; }
        public string StockAccount { get; set; }
        public string Symbol { get; set; }
        public CreditTransferType CreditTransferType { get; set; }
        public int Quantity { get; set; }
        public DateTime TransactionTime { get; set; }
        public DateTime TradingDay { get; set; }
        public string ErrorMsg { get; set; }
    }
}
