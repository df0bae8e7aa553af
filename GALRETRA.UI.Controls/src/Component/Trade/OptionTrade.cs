/*
 * Sets up the shared trade form for option accounts and turns its current field values into a
 * single order request. The constructor marks the form as an option trade with BUY preselected.
 * The overridden properties fix the account type, the four markets and the two sides the form
 * offers. DoOrder reads the inherited form state when called and hands one order to HttpChannel.
 * DoAlgoOrder sends nothing and only raises the success event for the algo path.
 */
using System.Collections.Generic;
using com.galretra.api;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Component.Trade
{
    public class OptionTrade : BaseTrade
    {
        public OptionTrade()
        {
            IsOption = true;
            this.SelectedSide = TRXSide.BUY;
        }

        public override AccountType[] AccountTypes
        {
            get
            {
                return new AccountType[]
                {
                    AccountType.Option
                };
            }
        }

        public override com.galretra.api.impl.TRXExtraTradingRequestType ExtraTradingRequestType
        {
            get
            {
                return com.galretra.api.impl.TRXExtraTradingRequestType.UnknownTradingRequestType;
            }
        }

        public override System.Collections.Generic.List<TRXMarket> Markets
        {
            get
            {
                return new List<TRXMarket>() {
                    TRXMarket.CFFEX,
                    TRXMarket.CZCE,
                    TRXMarket.DCE,
                    TRXMarket.SHFE
                };
            }
        }

        public override System.Collections.Generic.List<TRXSide> Sides
        {
            get
            {
                return new List<TRXSide>() { TRXSide.BUY, TRXSide.SELL };
            }
        }

        public override string TradeName
        {
            get
            {
                return "期货交易";
            }
        }

        public override void DoAlgoOrder()
        {
            RaiseOrderSuccess(TradeType.Algo);
        }

        public override void DoOrder()
        {
            // Price is sent only for LIMIT and BEST5_OR_CANCEL, and every other price type sends
            // 0. A null Market becomes the enum's default value. The symbol comes from Future when
            // one is set and falls back to Symbol otherwise.
            HttpChannel.NormalOrders(new TRXSingleOrder()
            {
                TradeUnit = this.TradeUnit,
                Market = this.Market.GetValueOrDefault(),
                PriceType = this.PriceType,
                Price = PriceType == TRXPriceType.LIMIT || PriceType == TRXPriceType.BEST5_OR_CANCEL ? this.EntrustPrice : 0,
                Quantity = this.EntrustQty,
                Symbol = Future != null ? Future.Symbol : Symbol,
                Side = SelectedSide,
                HedgeFlag = this.HedgeFlag,
                OpenClose = this.OpenClose,
                IsCovered = this.IsCovered,
            });
        }
    }
}
