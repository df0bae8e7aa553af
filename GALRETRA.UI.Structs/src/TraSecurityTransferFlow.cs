/*
 * Plain data holder for one security-transfer flow record: account and flow ids, change type,
 * exchange destination, stock account, symbol, quantity and available quantity, plus separate
 * transfer time, transfer date and trading day.
 */
using System;
using System.Security.Policy;

namespace GALRETRA.UI.Structs
{
   public class TraSecurityTransferFlow
    {
        public int AccountID { get; set; }
        public int FlowID { get; set; }
        public TradeChangingType ChangeType { get; set; }
        public ExDestination Destination { get; set; }
        public string StockAccount { get; set; }
        public string Symbol { get; set; }
        public int Quantity { get; set; }
        public int AvailableQuantity { get; set; }
        public DateTime TranferTime { get; set; }
        public DateTime TranferDate { get; set; }
        public DateTime TradingDay { get; set; }
    }
}
