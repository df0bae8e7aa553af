/*
 * Spot buy and sell for stock accounts on SH_A and SZ_A. DoOrder sends a TRXSingleOrder through
 * NormalOrders and does not raise an order success. The price is sent only for the LIMIT,
 * BEST5_OR_CANCEL and FAR_BEST price types; any other type sends 0. The algo entry point only
 * raises an Algo success.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls.Component.Trade
{
    public class NormalTrade : BaseTrade
    {
        public NormalTrade() : base()
        {
            SelectedSide = TRXSide.BUY;
        }

        public override AccountType[] AccountTypes => new AccountType[] { GALRETRA.UI.Structs.AccountType.Stock };

        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.UnknownTradingRequestType;

        public override List<TRXMarket> Markets => new List<TRXMarket> { TRXMarket.SH_A, TRXMarket.SZ_A };

        public override List<TRXSide> Sides => new List<TRXSide>()
        {
            TRXSide.BUY,
            TRXSide.SELL
        };

        public override string TradeName => "现货交易";

        public override void DoAlgoOrder() => RaiseOrderSuccess(TradeType.Algo);

        /// <summary>
        /// The typed Symbol is used when no Stock has been resolved.
        /// </summary>
        public override void DoOrder() => HttpChannel.NormalOrders(new TRXSingleOrder
        {
            TradeUnit = TradeUnit,
            Market = Market.GetValueOrDefault(),
            PriceType = PriceType,
            Price = (PriceType == TRXPriceType.LIMIT || PriceType == TRXPriceType.BEST5_OR_CANCEL || PriceType == TRXPriceType.FAR_BEST) ? EntrustPrice : 0,
            Quantity = EntrustQty,
            Symbol = Stock != null ? Stock.Symbol : Symbol,
            Side = SelectedSide
        });
    }
}
