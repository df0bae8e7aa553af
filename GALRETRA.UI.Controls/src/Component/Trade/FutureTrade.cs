/*
 * Turns the fields entered in a futures trade form into one order. BaseTrade holds the entered
 * fields, the overrides here set the account type, markets and sides, and DoOrder sends the order
 * through HttpChannel and then raises the success event.
 */
using System.Collections.Generic;
using com.galretra.api;
using com.galretra.api.impl;

using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Component.Trade
{
    public class FutureTrade : BaseTrade
    {

        public FutureTrade() : base()
        {
            // A new form starts on the buy side.
            SelectedSide = TRXSide.BUY;
        }

        public override AccountType[] AccountTypes
        {
            // A new array is built on each read, so callers can't change later results.
            get { return new AccountType[] { AccountType.Future }; }
        }

        public override TRXExtraTradingRequestType ExtraTradingRequestType
        {
            get { return TRXExtraTradingRequestType.UnknownTradingRequestType; }
        }

        public override List<TRXMarket> Markets
        {
            get { return new List<TRXMarket> { TRXMarket.SH_A, TRXMarket.SZ_A, TRXMarket.SHFE, TRXMarket.DCE }; }
        }

        public override List<TRXSide> Sides
        {
            get { return new List<TRXSide> { TRXSide.BUY, TRXSide.SELL }; }
        }

        public override string TradeName
        {
            get { return "期货交易"; }
        }

        public override void DoAlgoOrder()
        {
            // Raises the algo success event without sending a request.
            RaiseOrderSuccess(TradeType.Algo);
        }

        public override void DoOrder()
        {
            // Price is EntrustPrice only for LIMIT, BEST_OR_CANCEL and FILL_OR_KILL, otherwise 0.
            // A null Market becomes its default value, and a set Future's symbol replaces Symbol.
            HttpChannel.NormalOrders(new TRXSingleOrder
            {
                TradeUnit = TradeUnit,
                Market = this.Market.GetValueOrDefault(),
                PriceType = this.PriceType,
                Price = this.PriceType == TRXPriceType.LIMIT
                    || this.PriceType == TRXPriceType.BEST_OR_CANCEL
                    || this.PriceType == TRXPriceType.FILL_OR_KILL ? EntrustPrice : 0,
                Quantity = EntrustQty,
                Symbol = Future != null ? Future.Symbol : Symbol,
                Side = SelectedSide,
                HedgeFlag = HedgeFlag,
                OpenClose = OpenClose
            }
            );

            // Runs once NormalOrders returns.
            RaiseOrderSuccess(TradeType.Normal);
        }
    }
}
