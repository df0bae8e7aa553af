/*
 * Callback that passes a market and the price type newly selected for it.
 */
using com.galretra.api;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public delegate void BatchPriceTypeSelectedChangedHandler(TRXMarket market, PriceType selectedPriceType);
}
