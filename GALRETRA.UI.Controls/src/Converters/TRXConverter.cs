/*
 * Converts order sides both ways between the api's TRXSide and the UI's Side, with one explicit
 * case per side instead of a numeric cast.
 */
using com.galretra.api;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Converters
{
    /// <summary>
    /// Side of the UI and TRXSide of the api, matched by name (the two enums part at 7).
    /// </summary>
    public static class TRXConverter
    {
        /// <summary>
        /// Each of the eight named sides maps to its namesake, and any other TRXSide value becomes
        /// Side.UNKNOWN, so an unlisted side never turns into a different known side.
        /// </summary>
        public static Side Convert(TRXSide side)
        {
            switch (side)
            {
                case TRXSide.BUY: return Side.BUY;
                case TRXSide.SELL: return Side.SELL;
                case TRXSide.MarginBuy: return Side.MarginBuy;
                case TRXSide.ShortSell: return Side.ShortSell;
                case TRXSide.BuyRepay: return Side.BuyRepay;
                case TRXSide.SellRepay: return Side.SellRepay;
                case TRXSide.CashRepay: return Side.CashRepay;
                case TRXSide.StockRepay: return Side.StockRepay;
                default: return Side.UNKNOWN;
            }
        }

        /// <summary>
        /// This is the reverse mapping: Side.UNKNOWN and any unlisted Side value become
        /// TRXSide.UNKNOWN.
        /// </summary>
        public static TRXSide Convert(Side side)
        {
            switch (side)
            {
                case Side.BUY: return TRXSide.BUY;
                case Side.SELL: return TRXSide.SELL;
                case Side.MarginBuy: return TRXSide.MarginBuy;
                case Side.ShortSell: return TRXSide.ShortSell;
                case Side.BuyRepay: return TRXSide.BuyRepay;
                case Side.SellRepay: return TRXSide.SellRepay;
                case Side.CashRepay: return TRXSide.CashRepay;
                case Side.StockRepay: return TRXSide.StockRepay;
                default: return TRXSide.UNKNOWN;
            }
        }
    }
}
