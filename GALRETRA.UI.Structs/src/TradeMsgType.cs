/*
 * Trade message kinds numbered 0 to 6; only NewOrderSingle carries a Description, and it matches
 * its name.
 */
namespace GALRETRA.UI.Structs
{
    public enum TradeMsgType : int
    {
        [System.ComponentModel.Description("NewOrderSingle")]
        NewOrderSingle = 0,
        NewOrderList = 1,
        OrderActionRequest = 2,
        BaskerOrderActionRequest = 3,
        OrderActionReject = 4,
        ExecutionReport = 5,
        ExecutionReportEX = 6
    }
}
