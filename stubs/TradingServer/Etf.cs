// The ETF records of the trading server stand-in: the creations and redemptions made (orders of
// side Creation and Redemption), also as the trades in transit, the trades in the ETFs
// (ExETFSecurity records) and their legs (ExETFBasket records).
using com.cytatix.jalratra.common.netcomm.proto;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// The filled orders of a side of the asked trade units, one group per trade unit, symbol
        /// and market.
        /// </summary>
        private IEnumerable<IGrouping<string, Order>> FilledBySymbol(int sessionToken, int clientId, int account, string symbol, Side side)
        {
            var accounts = Accounts(sessionToken, clientId, account);
            return orders.Values.Where(o => o.Status == OrdStatus.Filled && o.Request.Side == side && accounts.Contains(o.Request.Account)
                && (symbol.Length == 0 || symbol == o.Request.Symbol))
                .GroupBy(o => o.Request.Account + "." + Key(o.Request.Symbol, o.Request.ExDestination));
        }

        /// <summary>
        /// The units created today of each ETF; Sequence counts the creations.
        /// </summary>
        private void QueryETFCreationTrade(byte[] identity, QueryETFCreationTradeRequest request)
        {
            var list = Finish(request, new ETFCreationTradeRecordList());
            list.Messages.AddRange(FilledBySymbol(request.SessionToken, request.ClientId, request.Account, request.Symbol, Side.Creation).Select(g => new ETFCreationTradeRecord
            {
                Account = g.First().Request.Account,
                Symbol = g.First().Request.Symbol,
                ExDestination = g.First().Request.ExDestination,
                CumQty = g.Sum(o => o.CumQty),
                GrossTradeAmt = g.Sum(o => o.CumQty * o.AvgPx),
                Sequence = g.Count()
            }));
            Send(querySocket, identity, list);
        }

        private void QueryRedemptionTrade(byte[] identity, QueryRedemptionTradeRequest request)
        {
            var list = Finish(request, new RedemptionTradeRecordReportList());
            list.Messages.AddRange(FilledBySymbol(request.SessionToken, request.ClientId, request.Account, request.Symbol, Side.Redemption).Select(g => new RedemptionTradeRecord
            {
                Account = g.First().Request.Account,
                Symbol = g.First().Request.Symbol,
                Destination = g.First().Request.ExDestination,
                CumQty = g.Sum(o => o.CumQty)
            }));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// What the user's trade units traded today of each ETF (bought and sold).
        /// </summary>
        private void QueryETFTradedInfo(byte[] identity, QueryETFTradedInfoRequest request)
        {
            var list = Finish(request, new ETFTradedInfoList());
            var accounts = Accounts(request.SessionToken, request.ClientId, 0);
            foreach (var etf in jsonTables.Records("ExETFSecurity").Where(r => request.Symbol.Length == 0
                || Text(r["Symbol"]) == request.Symbol && Destination(r) == request.ExDestination))
            {
                string symbol = Text(etf["Symbol"]);
                var destination = Destination(etf);
                var traded = trades.Where(t => accounts.Contains(t.Account) && t.Symbol == symbol && t.Destination == destination
                    && (t.Side == Side.Buy || t.Side == Side.Sell)).ToList();
                list.Messages.Add(new ETFTradedInfo
                {
                    Symbol = symbol,
                    ExDestination = destination,
                    CumQty = traded.Sum(t => t.LastShares),
                    GrossTradeAmt = traded.Sum(t => t.TradeAmount)
                });
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The creations and redemptions filled today, in transit until they are settled (在途交易):
        /// one record for each fill; the server keeps no repos.
        /// </summary>
        private void QueryUnfinishedOrder(byte[] identity, QueryUnfinishedOrderRequest request)
        {
            var list = Finish(request, new ClientUnfinishedOrderList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            if (request.BusinessType == BusinessType.UnknownBusinessType || request.BusinessType == BusinessType.EtfcreationRedeption)
            {
                Order order;
                list.Reports.AddRange(trades.Where(t => (t.Side == Side.Creation || t.Side == Side.Redemption) && accounts.Contains(t.Account)).Select(t => new ClientUnfinishedOrderReport
                {
                    ClientId = t.ClientId,
                    Account = t.Account,
                    TradingDay = t.TradingDay,
                    RecordId = t.TradeId,
                    ExDestination = t.Destination,
                    BusinessType = BusinessType.EtfcreationRedeption,
                    Symbol = t.Symbol,
                    Side = t.Side,
                    ExchangeOrderId = t.OrderId.ToString(),
                    OrderTime = orders.TryGetValue(t.OrderId, out order) ? order.OrderTime : t.TradeTime,
                    TradeId = t.TradeId,
                    TradePrice = t.LastPrice,
                    TradeQty = t.LastShares,
                    TradeTurnover = t.TradeAmount,
                    ClearAmount = t.TradeAmount
                }));
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The legs of the ETF named (by its fund's market-data symbol).
        /// </summary>
        private void QueryETFLegs(byte[] identity, QueryETFLegsRequest request)
        {
            var list = Finish(request, new ETFLegList());
            foreach (var etf in jsonTables.Records("ExETFSecurity").Where(r => Text(r["MdFundID"]) == request.SymbolWithSuffix))
            {
                list.Legs.AddRange(ToEtf(etf, true).Legs);
            }
            Send(querySocket, identity, list);
        }
    }
}
