/*
 * Defines two BaseTrade variants for fund operations on SH_A and SZ_A that are available to margin
 * and stock accounts. FundTrade handles creation and redemption and has a symbol search limited to
 * fund securities. FundCombinationSplitTrade handles split and merge. Both send a TRXSingleOrderEx
 * through PlaceExtraOrder with the LIMIT price type and no price field set, then raise a Normal
 * success. Their algo entry points send nothing and only raise an Algo success.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls.Component.Trade
{
    public class FundTrade : BaseTrade
    {
        public FundTrade() : base()
        {
            // The starting side must be one of the two values listed in Sides.
            SelectedSide = TRXSide.Creation;
        }

        public override List<TRXMarket> Markets => new List<TRXMarket> { TRXMarket.SH_A, TRXMarket.SZ_A };

        public override AccountType[] AccountTypes => new AccountType[] { AccountType.Margin, AccountType.Stock };

        public override List<TRXSide> Sides => new List<TRXSide>()
        {
            TRXSide.Creation,
            TRXSide.Redemption
        };

        public override string TradeName => "申购/赎回";

        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.UnknownTradingRequestType;

        public override void DoAlgoOrder() => RaiseOrderSuccess(TradeType.Algo);

        /// <summary>
        /// The purchase or redemption goes out as a limit order on the chosen side, like the split
        /// and merge below. When no fund is resolved, the typed Symbol is used instead.
        /// </summary>
        public override void DoOrder()
        {
            HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx()
            {
                TradeUnit = TradeUnit,
                Side = SelectedSide,
                Market = Market.GetValueOrDefault(),
                Symbol = Stock != null ? Stock.Symbol : Symbol,
                Quantity = EntrustQty,
                PriceType = TRXPriceType.LIMIT
            });

            RaiseOrderSuccess(TradeType.Normal);
        }

        /// <summary>
        /// Search callback. A stock matches when the filter is empty or appears in MdSymbol or
        /// PinYin, and its security type code, upper-cased, contains "FUND". Pages are zero-based:
        /// page 2 with size 20 skips 40 items.
        /// </summary>
        protected override IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            var list = DataCoach.Instance.GetData<EX_Stock>()
                .Where(i => (filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter)) && i.SecurityTypeCode.ToString().ToUpper().Contains("FUND"))
                .OrderBy(i => i.MdSymbol.IndexOf(filter))
                .ThenBy(i => i.PinYin.IndexOf(filter))
                .ThenBy(i => i.MdSymbol)
                .Skip(pageNum * pageSize)
                .Take(pageSize);

            // When no fund matches a typed symbol, the market picker is enabled and the market is
            // taken from the symbol. Price types are then limited to those whose
            // PriceTypeLimitAttribute lists that market. SZ_A is used when the exchange is SZ or
            // no market was detected.
            if (list.IsEmpty() && !Symbol.IsEmpty())
            {
                IsEnableMarket = true;

                var em = this.GetSymbolEM();

                Market = em.Item2 ?? default;

                PriceTypeList = this.Enums<TRXPriceType>()
                    .Where(i => i != TRXPriceType.UNKNOWN && i.GetAttribute<PriceTypeLimitAttribute>().Types
                    .Contains(em.Item1 == Exchange.SZ ? TRXMarket.SZ_A : !em.Item2.HasValue ? TRXMarket.SZ_A : em.Item2.Value));
            }

            return list.ToList();
        }
    }

    public class FundCombinationSplitTrade : BaseTrade
    {
        public FundCombinationSplitTrade() : base()
        {
            SelectedSide = TRXSide.Split;
        }

        public override GALRETRA.UI.Structs.AccountType[] AccountTypes => new GALRETRA.UI.Structs.AccountType[] { GALRETRA.UI.Structs.AccountType.Margin, GALRETRA.UI.Structs.AccountType.Stock };

        public override List<TRXMarket> Markets => new List<TRXMarket> { TRXMarket.SH_A, TRXMarket.SZ_A };

        public override List<TRXSide> Sides => new List<TRXSide>() { TRXSide.Split, TRXSide.Merge };


        public override string TradeName => "拆分/合并";

        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.UnknownTradingRequestType;

        public override void DoAlgoOrder() => RaiseOrderSuccess(TradeType.Algo);

        /// <summary>
        /// Unlike FundTrade, this uses Stock.Symbol with no fallback to the typed Symbol, so a
        /// resolved Stock is required.
        /// </summary>
        public override void DoOrder()
        {
            HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx()
            {
                TradeUnit = TradeUnit,
                Side = SelectedSide,
                Market = Market.GetValueOrDefault(),
                Symbol = Stock.Symbol,
                Quantity = EntrustQty,
                PriceType = TRXPriceType.LIMIT
            });

            RaiseOrderSuccess(TradeType.Normal);
        }
    }
}
