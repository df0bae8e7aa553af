/*
 * Turns the server's protobuf security records into the UI's EX_ models. ParseStock handles common
 * securities, ParseETF handles ETFs together with their basket legs, and ParseCollateralSecurity
 * handles collateral securities. The list handlers in UIClient_OnProtoMessageArrived pass these
 * methods straight to Select as method groups. Dates go through the Utils yyyyMMdd and
 * yyyyMMddHHmmssfff parsers, and every Destination goes through Utils.Convert.
 */
using System.Linq;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;

namespace GALRETRA.UI.Net
{
    public partial class UIClient
    {
        /// <summary>
        /// Shared across all UIClient instances; Instance takes it while it creates the single
        /// instance.
        /// </summary>
        private static readonly object syncObject = new object();

        #region 基础信息相关

        /// <summary>
        /// 基础股票
        /// </summary>
        private static EX_Stock ParseStock(CommonSecurity i)
        {
            // ToEnum<T>() returns a nullable value, and GetValueOrDefault turns it into an enum; a
            // code it cannot match silently becomes default(T) instead of failing. When
            // ExtensionType is null, each field read from it falls back: BondCrdesc becomes null,
            // IsMonetaryFund false, BondCrcode 0, and the three enum fields take their defaults.
            // NqStockType and NqTradeType are converted to text with ToString() before they are
            // matched.
            return new EX_Stock
            {
                Destination = Utils.Convert(i.Destination),
                Exchange = i.Exchange.ToEnum<Exchange>().GetValueOrDefault(),
                FloatShares = i.OnMarketShares,
                FullName = i.FullName,
                IsDelisted = i.IsDelisted,
                IsNewStock = i.IsNewIpo,
                IsST = i.IsSt,
                IsSuspended = i.IsSuspended,
                ListDate = Utils.ToDateTimeFromYYYYMMdd(i.ListDate),
                LotSize = i.LotSize,
                MdSymbol = i.SymbolWithSuffix,
                PreClosePrice = i.PreClose,
                SecurityTypeCode = i.CommonSecurityType.ToEnum<StockType>().GetValueOrDefault(),
                SessionRuleCode = i.SessionRule.ToEnum<SessionRuleType>().GetValueOrDefault(),
                ShortName = i.ShortName,
                Symbol = i.Symbol,
                TotalShares = i.TotalShares,
                TradingRuleCode = i.TradingRule.ToEnum<TradeRuleType>().GetValueOrDefault(),
                UpdateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(i.UpdateTime),
                UnderlyingSymbol = i.UnderlyingSymbol,
                NotradePrice = i.NotradePrice,
                BondCrdesc = i.ExtensionType?.BondCrdesc,
                IsMonetaryFund = i.ExtensionType?.IsMonetaryFund ?? false,
                BondCrcode = i.ExtensionType?.BondCrcode ?? default(int),
                HkStockStatus = i.ExtensionType?.HkStockStatus.ToEnum<HKStockStatus>() ?? default(HKStockStatus),
                NqStockType = i.ExtensionType?.NqStockType.ToString().ToEnum<NQStockType>() ?? default(NQStockType),
                NqTradeType = i.ExtensionType?.NqTradeType.ToString().ToEnum<NQTradeType>() ?? default(NQTradeType)
            };
        }

        /// <summary>
        /// ETF基金
        /// </summary>
        private static EX_ETFSecurity ParseETF(ETF i)
        {
            // Recordnum is the leg count, or 0 when Legs is null; in that case Legs itself also
            // stays null. Status and each leg's ReplaceFlag are plain enum casts, so an unknown
            // server number becomes an undefined enum value rather than an error. Each basket
            // leg's MdETFSymbol is set from the parent's FundIdWithSuffix, the same value that
            // goes into MdFundID.
            return new EX_ETFSecurity
            {
                CrossMarket = i.CrossMarket,
                Destination = Utils.Convert(i.Destination),
                EnableTrading = i.EnableTrading,
                EstimateCashComponet = i.EstimatedCashComponent,
                FundID = i.FundId,
                LotSize = i.LotSize,
                MaxCashRatio = i.MaxCashRatio,
                MdETFSymbol = i.SymbolWithSuffix,
                MdFundID = i.FundIdWithSuffix,
                PreCashComponent = i.PreCashComponent,
                PreNAV = i.PreNAV,
                PreNAVperCU = i.PreNAVPerCU,
                PreTradingDay = Utils.ToDateTimeFromYYYYMMdd(i.PreTradingDay),
                Publish = i.Publish,
                Recordnum = i.Legs?.Count ?? default(int),
                Status = (Structs.ETFStatus)i.Status,
                Symbol = i.Symbol,
                SzCreationLimit = i.SzCreationLimit,
                SzRedemptionLimit = i.SzRedemptionLimit,
                TradingDay = Utils.ToDateTimeFromYYYYMMdd(i.TradingDay),
                Legs = i.Legs?.Select(j => new EX_ETFBasket
                {
                    MdETFSymbol = i.FundIdWithSuffix,
                    Destination = Utils.Convert(j.Destination),
                    DiscountRatio = j.DiscountRatio,
                    PremiumRatio = j.PremiumRatio,
                    Quantity = j.Quantity,
                    ReplaceFlag = (Structs.ETFReplaceFlag)j.ReplaceFlag,
                    ShCashSubstitute = j.ShCashSubstitution,
                    SzCreationCashSubstitute = j.SzCreationCashSubstitution,
                    SzRedemptionCashSubstitute = j.SzRedemptionCashSubstitution,
                    Symbol = j.Symbol,
                    MdSymbol = j.SymbolWithSuffix,
                    ShortName = ""
                }).ToDispatcherObservableCollection(),
                UpdateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(i.UpdateTime)
            };
        }

        /// <summary>
        /// 担保券证券
        /// </summary>
        private static EX_CollateralSecurity ParseCollateralSecurity(ClientCollateralSecurity i)
        {
            // FloatRatio is read from FloatRate, and SellBuyStatus is a plain enum cast of
            // FundStatus. UpdateTime comes from UpdatingTime through the millisecond timestamp
            // parser.
            return new EX_CollateralSecurity
            {
                AssetPrice = i.AssetPrice,
                ConversionRate = i.ConversionRate,
                DeskId = i.DeskId,
                Destination = Utils.Convert(i.Destination),
                FloatRatio = i.FloatRate,
                MdSymbol = i.SymbolWithSuffix,
                SellBuyStatus = (Structs.FundStatus)i.FundStatus,
                Status = i.Status,
                Symbol = i.Symbol,
                TradingDay = Utils.ToDateTimeFromYYYYMMdd(i.TradingDay),
                UpdateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(i.UpdatingTime)
            };
        }

        #endregion 基础信息相关
    }
}
