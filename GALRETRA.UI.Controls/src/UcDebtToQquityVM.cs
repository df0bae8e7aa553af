/*
 * Builds extra-trading orders, Convert or PutBack, for Stock and Margin accounts on the SH and SZ
 * exchanges. When the selected stock changes, it looks up the available position into
 * CanConverterQty. The set-quantity handler copies that value into EntrustVolume, and
 * CreateInsertInfo turns the stock, account and volume into a limit buy order.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls
{
    public class UcDebtToQquityVM : BaseTradeVM
    {
        /// <summary>
        /// Holds the available quantity from the last position lookup; it is left unchanged when
        /// the stock is cleared to null.
        /// </summary>
        private long canConverterQty;

        public override GALRETRA.UI.Structs.AccountType[] AccountType
        {
            get
            {
                return new GALRETRA.UI.Structs.AccountType[2]
                {
          GALRETRA.UI.Structs.AccountType.Stock,
          GALRETRA.UI.Structs.AccountType.Margin
                };
            }
        }

        public long CanConverterQty
        {
            get
            {
                return this.canConverterQty;
            }
            set
            {
                // The (long) cast makes the expression's body a conversion, not a property access,
                // so GetPropertyName throws ArgumentException.
                this.Set<long>(() => (long)this.CanConverterQty, ref this.canConverterQty, value, false);
            }
        }

        public override GALRETRA.UI.Structs.Exchange[] ExChangedArray
        {
            get
            {
                return new Exchange[2]
                {
          Exchange.SH,
          Exchange.SZ
                };
            }
        }

        public override bool IsOrderEX
        {
            get
            {
                return true;
            }
        }

        public TRXExtraTradingRequestType[] TRXExtraTradingRequestTypes
        {
            get
            {
                return new TRXExtraTradingRequestType[2]
                {
          TRXExtraTradingRequestType.Convert,
          TRXExtraTradingRequestType.PutBack
                };
            }
        }

        public override TRXExtraTradingRequestType TRXExtraTrading { get; set; } = TRXExtraTradingRequestType.Convert;

        /// <summary>
        /// Symbol and market come from Stock when one is selected, otherwise from the view model's
        /// own Symbol and Market; a null market becomes the enum's default value. Side is BUY and
        /// price type LIMIT for both Convert and PutBack.
        /// </summary>
        public override TRXSingleOrderEx CreateInsertInfo()
        {
            return new TRXSingleOrderEx()
            {
                Symbol = (Stock != null ? Stock.Symbol : Symbol),
                Market = (Stock == null ? Market.GetValueOrDefault() : StringExtension.ToEnum<com.galretra.api.TRXMarket>(Stock.Destination.ToString()).GetValueOrDefault()),
                PriceType = TRXPriceType.LIMIT,
                ExtraTradingType = TRXExtraTrading,
                TradeUnit = Product.Item2.AccountID,
                Quantity = EntrustVolume,
                Side = TRXSide.BUY
            };
        }

        /// <summary>
        /// The argument is ignored; the whole available quantity becomes the order volume.
        /// </summary>
        public override void OnSetEnturstQty(object o)
        {
            this.EntrustVolume = this.CanConverterQty;
        }

        protected override void OnStockChanged()
        {
            // Base handling runs before the null check, so it also happens when the stock is
            // cleared.
            base.OnStockChanged();
            if (this.Stock == null)
                return;
            // The position is looked up by UnderlyingSymbol when that is non-empty, otherwise by
            // Symbol, in the selected fund's trade unit and the stock's exchange; a missing
            // position yields 0.
            this.CanConverterQty = DataCoach.Instance.GetPostion(LinqExtend.IsEmpty<char>(this.Stock.UnderlyingSymbol) ? this.Stock.Symbol : this.Stock.UnderlyingSymbol, this.SelectedTraSecFund.TRXBalance.TradeUnit, this.Stock.Destination.GetValueOrDefault(), TRXSide.UNKNOWN, TRXOptionPositionType.UnknownOptionPositionType)?.AvailableQty ?? 0L;
        }
    }
}
