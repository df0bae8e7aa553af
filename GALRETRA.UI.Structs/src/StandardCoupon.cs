/*
 * Plain position record for a standard coupon, keyed by trade unit, symbol, market, side and hedge
 * flag. Quantities are long counts, and profit and loss and margin are doubles.
 */
using com.galretra.api;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 标准券持仓
    /// </summary>
    public class StandardCoupon
    {
        public int TradeUnit { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXSide Side { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public long LatestQty { get; set; }
        public long AvailableQty { get; set; }
        public long FrozenQty { get; set; }
        public long YesterdayQty { get; set; }
        public double ProfitAndLoss { get; set; }
        public double Margin { get; set; }
    }
}
