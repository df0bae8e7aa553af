using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// One component of the selected ETF's basket, as a row of the arbitrage screen.
    /// </summary>
    public class ArbBasketItem : NotifyPropertyChanged
    {
        public ArbBasketItem(EX_ETFBasket leg)
        {
            Leg = leg;
        }

        public EX_ETFBasket Leg { get; }

        public EX_Stock Stock => DataCoach.Instance.GetStock(Leg.MdSymbol);
    }
}
