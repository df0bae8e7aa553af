/*
 * Callback that passes a market and the shareholder account newly selected for it.
 */
using com.galretra.api;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public delegate void BatchBatchStockAccountSelectedChangedHandler(TRXMarket market, CsrShareHolder selectedCsrShareHolder);
}
