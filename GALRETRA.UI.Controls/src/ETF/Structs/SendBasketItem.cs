/*
 * One basket row: a symbol, market, quantity, side and credit position type, with stock details
 * looked up on demand.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.ETF.Structs
{
    public class SendBasketItem : NotifyPropertyChanged
    {
        /// <summary>
        /// The credit position type defaults to Unknown when a caller omits it.
        /// </summary>
        public SendBasketItem(string symbol, TRXMarket market, double quantity, TRXSide side, TRXCreditPositionType creditPositionType = TRXCreditPositionType.Unknown)
        {
            Symbol = symbol;
            Market = market;
            Quantity = quantity;
            Side = side;
            CreditPositionType = creditPositionType;
        }

        public TRXMarket Market { get; set; }
        public double Quantity { get; set; }
        public TRXSide Side { get; set; }
        public EX_Stock Stock
        {
            // Queried from DataCoach on every read by Symbol and Market, so it follows later
            // changes to either property.
            get
            {
                return DataCoach.Instance.GetStock(this.Symbol, this.Market);
            }
        }

        public string Symbol { get; set; }

        public TRXCreditPositionType CreditPositionType { get; set; }
    }
}
