using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls.Component.Trade
{
    /// <summary>
    /// Plain buy and sell for normal accounts. It starts on the buy side.
    /// </summary>
    public class NormalTrade : BaseTrade
    {
        public NormalTrade() : base()
        {
            SelectedSide = TRXSide.TRX_SIDE_BUY;
        }

        public override AccountType[] AccountTypes => new AccountType[] { GALRETRA.UI.Structs.AccountType.Normal };

        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.TRX_EXTRA_TRADING_REQUEST_TYPE_NONE;

        public override List<TRXMarket> Markets => new List<TRXMarket> { TRXMarket.TRX_MARKET_NORMAL, TRXMarket.TRX_MARKET_OTC, TRXMarket.TRX_MARKET_OPTION, TRXMarket.TRX_MARKET_DUMMY };

        public override List<TRXSide> Sides => new List<TRXSide>()
        {
            TRXSide.TRX_SIDE_BUY,
            TRXSide.TRX_SIDE_SELL
        };

        public override string TradeName => "现货交易";

        public override void DoAlgoOrder() => RaiseOrderSuccess(TradeType.Algo);

        /// <summary>
        /// The price is sent only for limit, five-level and rival price types; other types send 0.
        /// When no stock is resolved, the typed Symbol is used instead.
        /// </summary>
        public override void DoOrder() => HttpChannel.NormalOrders(new TRXSingleOrder
        {
            TradeUnit = TradeUnit,
            Market = Market.GetValueOrDefault(),
            PriceType = PriceType,
            Price = (PriceType == TRXPriceType.TRX_PRICE_LIMIT || PriceType == TRXPriceType.TRX_PRICE_FIVE || PriceType == TRXPriceType.TRX_PRICE_RIVAL) ? EntrustPrice : 0,
            Quantity = EntrustQty,
            Symbol = Stock != null ? Stock.Symbol : Symbol,
            Side = SelectedSide
        });
    }
}
