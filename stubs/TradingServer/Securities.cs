// The securities base data of the trading server stand-in: the query server's answers to
// QuerySecuritiesRequest (stocks and funds, their prices and limits, margin securities, ETFs and
// their legs), computed from the base-data records the managing socket keeps (JsonTables'
// ExStock, ExMarginSecurity, ExETFSecurity and ExETFBasket), which records.json seeds and the
// base-data screens change.
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.api.Socket;
using com.galretra.api;
using com.galretra.api.impl;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// The client's ETFStatus names in the order of their numbers; the client reads the list's
        /// status back by number.
        /// </summary>
        private static readonly string[] etfStatuses = { "Unknow", "NotAllow", "Allow", "OnlyCreation", "OnlyRedemption" };

        /// <summary>
        /// Answers each kind of securities with the records of its table as one last page; a
        /// request that names a symbol gets that symbol on the request's destination only, and
        /// the ETFs carry their legs when the request asks for them. The request's update time
        /// does not narrow. A kind without a table gets no answer.
        /// </summary>
        private void QuerySecurities(byte[] identity, QuerySecuritiesRequest request)
        {
            switch (request.SecuritiesType)
            {
                case QuerySecuritiesType.QueryCommonSecurity:
                    var stocks = Finish(request, new CommonSecurityList());
                    stocks.Messages.AddRange(SecurityRecords("ExStock", request).Select(ToCommonSecurity));
                    stocks.SecuritySize = stocks.Messages.Count;
                    Send(querySocket, identity, stocks);
                    break;
                case QuerySecuritiesType.QueryCommonSecurityMareketDataInfo:
                    var limits = Finish(request, new CommonSecurityMarketDataInfoList());
                    limits.Messages.AddRange(SecurityRecords("ExStock", request).Select(r => new CommonSecurityMarketDataInfo
                    {
                        SymbolWithSuffix = Text(r["MdSymbol"]),
                        PreClose = (double?)r["PreClosePrice"] ?? 0,
                        HighLimit = (double?)r["HighLimit"] ?? 0,
                        LowLimit = (double?)r["LowLimit"] ?? 0
                    }));
                    Send(querySocket, identity, limits);
                    break;
                case QuerySecuritiesType.QueryMarginSecurity:
                    var margins = Finish(request, new MarginSecurityList());
                    margins.Messages.AddRange(SecurityRecords("ExMarginSecurity", request).Select(ToMarginSecurity));
                    Send(querySocket, identity, margins);
                    break;
                case QuerySecuritiesType.QueryEtf:
                    var etfs = Finish(request, new ETFList());
                    etfs.Messages.AddRange(SecurityRecords("ExETFSecurity", request).Select(r => ToEtf(r, request.SendLegsBack)));
                    Send(querySocket, identity, etfs);
                    break;
            }
        }

        private IEnumerable<JObject> SecurityRecords(string table, QuerySecuritiesRequest request)
        {
            return jsonTables.Records(table).Where(r => request.Symbol.Length == 0
                || Text(r["Symbol"]) == request.Symbol && Destination(r) == request.ExDestination);
        }

        private static CommonSecurity ToCommonSecurity(JObject record)
        {
            return new CommonSecurity
            {
                SymbolWithSuffix = Text(record["MdSymbol"]),
                Symbol = Text(record["Symbol"]),
                FullName = Text(record["FullName"]),
                ShortName = Text(record["ShortName"]),
                CommonSecurityType = Text(record["SecurityTypeCode"]),
                TradingRule = Text(record["TradingRuleCode"]),
                SessionRule = Text(record["SessionRuleCode"]),
                Destination = Destination(record),
                Exchange = Text(record["Exchange"]),
                LotSize = (int?)record["LotSize"] ?? 0,
                IsSt = (bool?)record["IsST"] ?? false,
                IsSuspended = (bool?)record["IsSuspended"] ?? false,
                IsDelisted = (bool?)record["IsDelisted"] ?? false,
                IsNewIpo = (bool?)record["IsNewStock"] ?? false,
                ListDate = Day(record["ListDate"]),
                TotalShares = (long?)record["TotalShares"] ?? 0,
                OnMarketShares = (long?)record["FloatShares"] ?? 0,
                PreClose = (double?)record["PreClosePrice"] ?? 0,
                UpdateTime = Stamp(record["UpdateTime"]),
                UnderlyingSymbol = Text(record["UnderlyingSymbol"]),
                NotradePrice = (double?)record["NotradePrice"] ?? 0
            };
        }

        /// <summary>
        /// A margin security of today's trading day.
        /// </summary>
        private static MarginSecurity ToMarginSecurity(JObject record)
        {
            return new MarginSecurity
            {
                SymbolWithSuffix = Text(record["MdSymbol"]),
                Symbol = Text(record["Symbol"]),
                Destination = Destination(record),
                AssetPrice = (double?)record["Asset_Price"] ?? 0,
                TradingDay = TradingDay(),
                FinancingRatio = (double?)record["Fin_Ratio"] ?? 0,
                FinancingFloatRatio = (double?)record["Fin_Float_Ratio"] ?? 0,
                FinancingStatus = Named<SecurityStatus>(record["Fin_Status"]),
                SecurityRatio = (double?)record["Slo_Ratio"] ?? 0,
                SecurityFloatRatio = (double?)record["Slo_Float_Ratio"] ?? 0,
                SecurityStatus = Named<SecurityStatus>(record["Slo_Status"]),
                UpdateTime = Stamp(record["UpdateTime"])
            };
        }

        /// <summary>
        /// An ETF's list for today's trading day; its legs are the ExETFBasket records of its fund
        /// (a leg's MdETFSymbol is the ETF's MdFundID).
        /// </summary>
        private ETF ToEtf(JObject record, bool withLegs)
        {
            var etf = new ETF
            {
                FundIdWithSuffix = Text(record["MdFundID"]),
                FundId = Text(record["FundID"]),
                SymbolWithSuffix = Text(record["MdETFSymbol"]),
                Symbol = Text(record["Symbol"]),
                Destination = Destination(record),
                LotSize = (long?)record["LotSize"] ?? 0,
                MaxCashRatio = (double?)record["MaxCashRatio"] ?? 0,
                Status = (ETFCreationRedeptionStatus)Math.Max(0, Array.IndexOf(etfStatuses, Text(record["Status"]))),
                EstimatedCashComponent = (double?)record["EstimateCashComponet"] ?? 0,
                PreNAV = (double?)record["PreNAV"] ?? 0,
                PreNAVPerCU = (double?)record["PreNAVperCU"] ?? 0,
                PreCashComponent = (double?)record["PreCashComponent"] ?? 0,
                PreTradingDay = Day(record["PreTradingDay"]),
                TradingDay = TradingDay(),
                SzCreationLimit = (double?)record["SzCreationLimit"] ?? 0,
                SzRedemptionLimit = (double?)record["SzRedemptionLimit"] ?? 0,
                UpdateTime = Stamp(record["UpdateTime"]),
                Publish = (bool?)record["Publish"] ?? false,
                EnableTrading = (bool?)record["EnableTrading"] ?? false,
                CrossMarket = (bool?)record["CrossMarket"] ?? false
            };
            if (withLegs)
            {
                etf.Legs.AddRange(jsonTables.Records("ExETFBasket").Where(leg => Text(leg["MdETFSymbol"]) == etf.FundIdWithSuffix).Select(leg => new ETFLeg
                {
                    SymbolWithSuffix = Text(leg["MdSymbol"]),
                    Symbol = Text(leg["Symbol"]),
                    Destination = Destination(leg),
                    ReplaceFlag = Named<ETFReplaceFlag>(leg["ReplaceFlag"]),
                    Quantity = (long?)leg["Quantity"] ?? 0,
                    PremiumRatio = (double?)leg["PremiumRatio"] ?? 0,
                    DiscountRatio = (double?)leg["DiscountRatio"] ?? 0,
                    ShCashSubstitution = (double?)leg["ShCashSubstitute"] ?? 0,
                    SzCreationCashSubstitution = (double?)leg["SzCreationCashSubstitute"] ?? 0,
                    SzRedemptionCashSubstitution = (double?)leg["SzRedemptionCashSubstitute"] ?? 0,
                    ShortName = Text(leg["ShortName"])
                }));
            }
            return etf;
        }

        private static string Text(JToken value)
        {
            return (string)value ?? "";
        }

        /// <summary>
        /// An enum field as the client writes it (by name).
        /// </summary>
        private static T Named<T>(JToken value) where T : struct
        {
            T named;
            return Enum.TryParse(Text(value), out named) ? named : default(T);
        }

        /// <summary>
        /// A record's TRXMarket as the lists' destination.
        /// </summary>
        private static ExDestination Destination(JObject record)
        {
            return Utils.Convert(Named<TRXMarket>(record["Destination"]));
        }

        /// <summary>
        /// A record's time as the client writes it (EncodingUtils' format), or one read as a date;
        /// null when the record has none.
        /// </summary>
        private static DateTime? Time(JToken value)
        {
            if (value == null || value.Type == JTokenType.Null)
            {
                return null;
            }
            return value.Type == JTokenType.Date ? (DateTime)value
                : DateTime.ParseExact((string)value, EncodingUtils.DATETIME_FORMATTER, CultureInfo.InvariantCulture);
        }

        private static int Day(JToken value)
        {
            var time = Time(value);
            return time.HasValue ? Utils.ToyyyyMMdd(time.Value) : 0;
        }

        private static long Stamp(JToken value)
        {
            var time = Time(value);
            return time.HasValue ? Utils.ToyyyyMMddHHmmssfff(time.Value) : 0;
        }
    }
}
