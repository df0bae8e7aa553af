using System.Collections.Generic;
using com.galretra.api;
using com.galretra.api.impl;

using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Component.Trade
{
    /// <summary>
    /// Margin-account instruct for cash repayment; everything but the account type comes from
    /// MarginTradeInstruct.
    /// </summary>
    internal class CashRepayInstruct : MarginTradeInstruct
    {
        public CashRepayInstruct(InstructOrderModel instructOrderModel) : base(instructOrderModel)
        {

        }

        public override AccountType[] AccountTypes
        {
            get { return new AccountType[] { AccountType.Margin }; }
        }
    }

    public class StockRepayInstruct : MarginTradeInstruct
    {

        public StockRepayInstruct(InstructOrderModel instructOrderModel)
              : base(instructOrderModel)
        {

        }

        public override AccountType[] AccountTypes
        {
            get { return new AccountType[] { AccountType.Margin }; }
        }
    }

    public class MarginTrade : BaseTrade
    {
        public MarginTrade() : base()
        {
            // Starts as a plain BUY, so DoOrder places an extended order until MarginSide is set
            // to a repay side.
            MarginSide = Side.BUY;
        }

        public override AccountType[] AccountTypes
        {
            get { return new AccountType[] { AccountType.Margin }; }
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
            get { return "两融交易"; }
        }

        public override void DoAlgoOrder()
        {
            RaiseOrderSuccess(TradeType.Algo);
        }

        /// <summary>
        /// 现金还款
        /// 股券还券
        /// 下单
        /// </summary>
        public override void DoOrder()
        {
            TRXSingleOrderEx trxSingleOrderEx = new TRXSingleOrderEx()
            {
                TradeUnit = TradeUnit,
                Market = this.Market.GetValueOrDefault(),
                PriceType = this.PriceType,
                Price = this.PriceType == TRXPriceType.LIMIT
                || this.PriceType == TRXPriceType.BEST_OR_CANCEL
                || this.PriceType == TRXPriceType.FILL_OR_KILL
                || this.Market == TRXMarket.SH_A || this.Market == TRXMarket.SZ_A ? EntrustPrice : 0,
                Quantity = EntrustQty,
                Symbol = Stock != null ? Stock.Symbol : Symbol,
                Side = SelectedSide,
                CreditPositionType = this.PositionType
            };


            // MarginSide picks the request: cash repay, security repay, or otherwise an extended
            // order. The trxSingleOrderEx built above is sent only in that last case.
            if (this.MarginSide == Side.CashRepay)
            {
                HttpChannel.CreditCashRepay(new TRXCreditCashRepayRequest
                {
                    Amount = EntrustAmount,
                    ContractID = SelectedRepayType == RepayType.Contract ? ContractID : null,
                    CreditPositionType = this.PositionType,
                    TradeUnit = TradeUnit,
                }
                );

                // Only the cash-repay branch raises success; security repay and extended orders
                // raise nothing here.
                RaiseOrderSuccess(TradeType.CashRepay);

            }
            else if (this.MarginSide == Side.StockRepay)
            {
                HttpChannel.CreditSecurityRepay(new TRXCreditSecurityRepayRequest()
                {
                    StockAccount = StockAccount,
                    ContractID = SelectedRepayType == RepayType.Contract ? ContractID : null,
                    CreditPositionType = this.PositionType,
                    Market = Stock == null ? this.Market.GetValueOrDefault() : Stock.Destination.GetValueOrDefault(),
                    Quantity = EntrustQty,
                    Symbol = Stock == null ? Symbol : Stock.Symbol,
                    TradeUnit = TradeUnit
                });
            }
            else
            {
                HttpChannel.PlaceExtraOrder(trxSingleOrderEx);
            }
        }

    }
}
