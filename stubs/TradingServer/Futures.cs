// The futures and options side of the trading server stand-in: the contracts (the base-data
// records ExFuture and ExOption, which records.json seeds and the base-data screens change), the
// positions their fills open and close on the futures and option trade units, and those units'
// assets.
using com.cytatix.jalratra.common.netcomm.proto;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// The futures and option positions of each trade unit, keyed by symbol, market and
        /// direction (and covered, for an option written covered).
        /// </summary>
        private readonly Dictionary<int, Dictionary<string, ContractPosition>> contractPositions = new Dictionary<int, Dictionary<string, ContractPosition>>();

        /// <summary>
        /// The client's CallOrPut names in the order of their numbers.
        /// </summary>
        private static readonly string[] callOrPuts = { "UNKNOWN", "CALL", "PUT" };

        /// <summary>
        /// A long (Buy) or short (Sell) position in a futures or option contract. Cost is the value
        /// of the contracts held at their opening prices (price times quantity times multiplier);
        /// Margin is the money the position holds frozen. A covered option position (written
        /// with IsCovered) is kept apart from the other short one.
        /// </summary>
        private class ContractPosition : Position
        {
            public Side Side;
            public double Multiplier;
            public double Margin;
            public bool IsOption;
            public bool IsCovered;

            public double Profit
            {
                get { return (Qty * LastPx * Multiplier - Cost) * (Side == Side.Sell ? -1 : 1); }
            }
        }

        private static bool IsContract(SecurityType type)
        {
            return type == SecurityType.Future || type == SecurityType.Option;
        }

        private JObject FutureRecord(string symbol, ExDestination destination)
        {
            return jsonTables.Records("ExFuture").FirstOrDefault(r => Text(r["Symbol"]) == symbol && Destination(r) == destination);
        }

        private JObject OptionRecord(string symbol, ExDestination destination)
        {
            return jsonTables.Records("ExOption").FirstOrDefault(r => Text(r["SecurityID"]) == symbol && Destination(r) == destination);
        }

        /// <summary>
        /// An opening order adds to the position of its side, a closing one takes from the other
        /// side's. A futures position freezes its margin ratio of the value; an option buyer pays
        /// the premium, a writer receives it and freezes MarginUnit a contract (a covered writer
        /// none: the locked shares cover it, Options.cs). Closing releases the margin's share and
        /// settles the futures' profit (or the premium) in cash.
        /// </summary>
        private void BookContract(TradeUnit unit, NewOrderSingle request)
        {
            bool open = request.OpenClose == OpenClose.Open;
            var side = open ? request.Side : (request.Side == Side.Buy ? Side.Sell : Side.Buy);
            var position = ContractPositionOf(unit.Account, request.Symbol, request.ExDestination, side, request.SecurityType == SecurityType.Option, request.IsCovered && side == Side.Sell);
            long qty = request.OrderQty;
            double value = qty * request.Price * position.Multiplier;
            position.LastPx = request.Price;
            if (open)
            {
                double margin = MarginOf(position, value, qty);
                position.Qty += qty;
                position.TodayQty += qty;
                position.Cost += value;
                position.Margin += margin;
                unit.Cash -= margin + (position.IsOption ? (side == Side.Buy ? value : -value) : 0);
                return;
            }
            double share = position.Qty > 0 ? Math.Min(qty, position.Qty) / (double)position.Qty : 0;
            double cost = position.Cost * share;
            double released = position.Margin * share;
            position.Qty -= Math.Min(qty, position.Qty);
            position.TodayQty = Math.Min(position.TodayQty, position.Qty);
            position.Cost -= cost;
            position.Margin -= released;
            unit.Cash += released + (position.IsOption
                ? (side == Side.Buy ? value : -value)
                : (side == Side.Buy ? value - cost : cost - value));
        }

        private double MarginOf(ContractPosition position, double value, long qty)
        {
            if (position.IsOption)
            {
                var option = OptionRecord(position.Symbol, position.Destination);
                return position.Side == Side.Sell && !position.IsCovered ? qty * ((double?)option?["MarginUnit"] ?? 0) : 0;
            }
            var future = FutureRecord(position.Symbol, position.Destination);
            return value * ((double?)future?[position.Side == Side.Sell ? "ShortMarginRatio" : "LongMarginRatio"] ?? 0);
        }

        private ContractPosition ContractPositionOf(int account, string symbol, ExDestination destination, Side side, bool isOption, bool isCovered)
        {
            Dictionary<string, ContractPosition> positions;
            if (!contractPositions.TryGetValue(account, out positions))
            {
                positions = new Dictionary<string, ContractPosition>();
                contractPositions.Add(account, positions);
            }
            string key = Key(symbol, destination) + "." + side + (isCovered ? ".Covered" : "");
            ContractPosition position;
            if (!positions.TryGetValue(key, out position))
            {
                var record = isOption ? OptionRecord(symbol, destination) : FutureRecord(symbol, destination);
                position = new ContractPosition
                {
                    Symbol = symbol,
                    Destination = destination,
                    Side = side,
                    IsOption = isOption,
                    IsCovered = isCovered,
                    Multiplier = (double?)record?[isOption ? "ContractMultiplierUnit" : "VolumeMultiple"] ?? 1
                };
                positions.Add(key, position);
            }
            return position;
        }

        private IEnumerable<ContractPosition> ContractPositions(int account)
        {
            Dictionary<string, ContractPosition> positions;
            return contractPositions.TryGetValue(account, out positions) ? positions.Values : Enumerable.Empty<ContractPosition>();
        }

        /// <summary>
        /// The trade unit's futures and option positions for the position query; an option
        /// position tells whether it is held long, short or covered (PositionType).
        /// </summary>
        private IEnumerable<ClientPositionReport> ContractPositionReports(int account, string symbol)
        {
            return ContractPositions(account).Where(p => p.Qty > 0 && (symbol.Length == 0 || symbol == p.Symbol)).Select(p => new ClientPositionReport
            {
                Account = account,
                Symbol = p.Symbol,
                ExDestination = p.Destination,
                Side = p.Side,
                PositionType = !p.IsOption ? OptionPositionType.UnknownOptionPositionType : p.Side == Side.Buy ? OptionPositionType.LongPosition
                    : p.IsCovered ? OptionPositionType.CoveredPosition : OptionPositionType.ShortPosition,
                AvailQty = p.Qty,
                LatestQty = p.Qty,
                YesterdayQty = p.Qty - p.TodayQty,
                TodayQty = p.TodayQty,
                OpenQty = p.TodayQty,
                CostPx = p.Cost / p.Qty / p.Multiplier,
                LastPx = p.LastPx,
                MarketValue = p.Qty * p.LastPx * p.Multiplier,
                PositionCost = p.Cost,
                OpenCost = p.Cost,
                Margin = p.Margin,
                PositionProfit = p.Profit,
                Pnl = p.Profit,
                TradingDay = TradingDay()
            });
        }

        /// <summary>
        /// The asked trade units of a kind (their CsrAccount record's AccountType).
        /// </summary>
        private IEnumerable<int> AccountsOfType(int sessionToken, int clientId, int account, string accountType)
        {
            var kind = jsonTables.Records("CsrAccount").Where(r => Text(r["AccountType"]) == accountType).Select(r => (int?)r["AccountID"] ?? 0).ToList();
            return Accounts(sessionToken, clientId, account).Where(kind.Contains);
        }

        private void QueryFutureContract(byte[] identity, QueryFutureContractRequest request)
        {
            var list = Finish(request, new FutureContractList());
            list.Messages.AddRange(jsonTables.Records("ExFuture").Where(r => request.Symbol.Length == 0 || Text(r["Symbol"]) == request.Symbol).Select(r => new FutureContract
            {
                SymbolWithSuffix = Text(r["MdSymbol"]),
                Symbol = Text(r["Symbol"]),
                FullName = Text(r["FullName"]),
                Destination = Destination(r),
                Exchange = Text(r["Exchange"]),
                ProductId = Text(r["FutureProductID"]),
                DeliveryYear = Text(r["DeliveryYear"]),
                DeliveryMonth = Text(r["DeliveryMonth"]),
                MaxMarketOrderVolume = (int?)r["MaxMarketOrderVolume"] ?? 0,
                MinMarketOrderVolume = (int?)r["MinMarketOrderVolume"] ?? 0,
                MaxLimitOrderVolume = (int?)r["MaxLimitOrderVolume"] ?? 0,
                MinLimitOrderVolume = (int?)r["MinLimitOrderVolume"] ?? 0,
                VolumeMultiple = (long?)r["VolumeMultiple"] ?? 0,
                TickSize = (double?)r["PriceTick"] ?? 0,
                LotSize = 1,
                CreateDate = Day(r["CreateDate"]),
                OpenDate = Day(r["OpenDate"]),
                ExpireDate = Day(r["ExpireDate"]),
                StartDeliveryDate = Day(r["StartDelivDate"]),
                EndDeliveryDate = Day(r["EndDelivDate"]),
                LongMarginRatio = (double?)r["LongMarginRatio"] ?? 0,
                ShortMarginRatio = (double?)r["ShortMarginRatio"] ?? 0,
                IsTrading = (bool?)r["IsTrading"] ?? false,
                ProductClassType = Named<ProductClassType>(r["FutureProductClass"])
            }));
            Send(querySocket, identity, list);
        }

        private void QueryOption(byte[] identity, QueryOptionRequest request)
        {
            var list = Finish(request, new OptionList());
            list.Messages.AddRange(jsonTables.Records("ExOption").Select(r => new Option
            {
                SymbolWithSuffix = Text(r["MdSymbol"]),
                Symbol = Text(r["SecurityID"]),
                FullName = Text(r["ContractSymbol"]),
                UnderlyingSymbol = Text(r["UnderlyingSecurityID"]),
                OptionType = Named<OptionType>(r["OptionType"]),
                Destination = Destination(r),
                Exchange = Text(r["Exchange"]),
                CallOrPut = (CallOrPut)Math.Max(0, Array.IndexOf(callOrPuts, Text(r["CallOrPut"]))),
                Multiplier = (double?)r["ContractMultiplierUnit"] ?? 0,
                StrikePrice = (double?)r["ExercisePrice"] ?? 0,
                StartDate = Day(r["StartDate"]),
                EndDate = Day(r["EndDate"]),
                ExerciseDate = Day(r["ExerciseDate"]),
                DeliveryDate = Day(r["DeliveryDate"]),
                ExpirationDate = Day(r["ExpireDate"]),
                LotSize = (double?)r["RoundLot"] ?? 0,
                TickSize = (double?)r["TickSize"] ?? 0,
                MarginUnit = (double?)r["MarginUnit"] ?? 0,
                LimitOrderMaxQty = (double?)r["LmtOrdMaxFloor"] ?? 0,
                LimitOrderMinQty = (double?)r["LmtOrdMinFloor"] ?? 0,
                MarketOrderMaxQty = (double?)r["MktOrdMaxFloor"] ?? 0,
                MarketOrderMinQty = (double?)r["MktOrdMinFloor"] ?? 0,
                UpLimit = (double?)r["DailyPriceUpLimit"] ?? 0,
                DownLimit = (double?)r["DailyPriceDownLimit"] ?? 0,
                PreClose = (double?)r["SecurityClosePx"] ?? 0,
                PreSettlePrice = (double?)r["SettlPrice"] ?? 0,
                UnderlyingPreClose = (double?)r["UnderlyingClosePx"] ?? 0,
                IsTrading = (bool?)r["IsTrading"] ?? false
            }));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// Each futures trade unit's assets: its cash, the margin its positions hold and their
        /// profit at the last price; what it made on closed positions is the rest of its change
        /// from the starting cash.
        /// </summary>
        private void QueryFutureAsset(byte[] identity, QueryFutureAssetRequest request)
        {
            var list = Finish(request, new ClientFutureAssetReportList());
            foreach (int account in AccountsOfType(request.SessionToken, request.ClientId, request.Account, "Future"))
            {
                var unit = tradeUnits[account];
                double margin = ContractPositions(account).Sum(p => p.Margin);
                double profit = ContractPositions(account).Sum(p => p.Profit);
                list.Reports.Add(new ClientFutureAssetReport
                {
                    ClientId = unit.ClientId,
                    Account = account,
                    StaticAsset = unit.InitialCash,
                    CloseProfit = unit.Cash + margin - unit.InitialCash,
                    PositionProfit = profit,
                    DynamicAsset = unit.Cash + margin + profit,
                    CurrentMargin = margin,
                    AvailableBalance = unit.Cash,
                    RiskValue = unit.Cash + margin + profit > 0 ? margin / (unit.Cash + margin + profit) : 0
                });
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// Each option trade unit's assets: its cash, the long positions' value less the short
        /// ones', the writers' margin and the positions' profit at the last price.
        /// </summary>
        private void QueryOptionAsset(byte[] identity, QueryOptionAssetRequest request)
        {
            var list = Finish(request, new OptionAssetList());
            foreach (int account in AccountsOfType(request.SessionToken, request.ClientId, request.Account, "Option"))
            {
                var unit = tradeUnits[account];
                var positions = ContractPositions(account).ToList();
                double margin = positions.Sum(p => p.Margin);
                double value = positions.Sum(p => p.Qty * p.LastPx * p.Multiplier * (p.Side == Side.Sell ? -1 : 1));
                list.Messages.Add(new OptionAsset
                {
                    Account = account,
                    TotalAsset = unit.Cash + margin + value,
                    CashAsset = unit.Cash + margin,
                    AvailableBalance = unit.Cash,
                    AvailableMargin = unit.Cash,
                    UsedMargin = margin,
                    ProfitAndLoss = positions.Sum(p => p.Profit)
                });
            }
            Send(querySocket, identity, list);
        }
    }
}
