// The IPO side of the trading server stand-in: the securities on offer (IPOSecurity records), the
// trade units' subscription quotas (IPOQuota records, less what today's subscriptions took), and
// the match numbers and results of the subscriptions placed (orders of ExtraTradingType IPO).
using com.cytatix.jalratra.common.netcomm.proto;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// The shares one match number stands for on the Shanghai market; elsewhere 500.
        /// </summary>
        private const long ShMatchShares = 1000;

        private static bool IsIpo(NewOrderSingle request)
        {
            return request.ExtraTradingType == ExtraTradingRequestType.Ipo;
        }

        private static long MatchShares(ExDestination destination)
        {
            return destination == ExDestination.ShA ? ShMatchShares : 500;
        }

        /// <summary>
        /// The filled subscriptions of the asked trade units.
        /// </summary>
        private IEnumerable<Order> IpoOrders(int sessionToken, int clientId, int account, int customerId = 0)
        {
            var accounts = Accounts(sessionToken, clientId, account, customerId);
            return orders.Values.Where(o => IsIpo(o.Request) && o.Status == OrdStatus.Filled && accounts.Contains(o.Request.Account));
        }

        private JObject IpoRecord(string ipoSymbol, ExDestination destination)
        {
            return jsonTables.Records("IPOSecurity").FirstOrDefault(r => Text(r["IpoSymbol"]) == ipoSymbol && Destination(r) == destination);
        }

        /// <summary>
        /// The security a subscription (placed on the subscription symbol) is for, as the client
        /// keys its IPO securities.
        /// </summary>
        private string IpoSecuritySymbol(NewOrderSingle request)
        {
            var ipo = IpoRecord(request.Symbol, request.ExDestination);
            return ipo == null ? request.Symbol : Text(ipo["Symbol"]);
        }

        private void QueryIPOSecurities(byte[] identity, QueryIPOSecuritiesRequest request)
        {
            var list = Finish(request, new IPOSecurityList());
            list.Messages.AddRange(jsonTables.Records("IPOSecurity").Select(r => new IPOSecurity
            {
                Symbol = Text(r["Symbol"]),
                Name = Text(r["Name"]),
                Destintion = Destination(r),
                LotSize = (int?)r["LotSize"] ?? 0,
                TickSize = (double?)r["TickSize"] ?? 0,
                Status = Text(r["Status"]),
                HighPrice = (double?)r["HighPrice"] ?? 0,
                LowPrice = (double?)r["LowPrice"] ?? 0,
                HighAmount = (long?)r["HighAmount"] ?? 0,
                LowAmount = (long?)r["LowAmount"] ?? 0,
                IssueDate = TradingDay(),
                LastPrice = (double?)r["HighPrice"] ?? 0,
                IpoSymbol = Text(r["IpoSymbol"]),
                IssueType = Named<IssueType>(r["IssueType"])
            }));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// Each trade unit's quota on a market: the seeded one less the shares its subscriptions
        /// there took today.
        /// </summary>
        private void QueryIPOQuota(byte[] identity, QueryIPOQuotaRequest request)
        {
            var list = Finish(request, new IPOQuotaList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account);
            var placed = IpoOrders(request.SessionToken, request.ClientId, request.Account).ToList();
            foreach (var r in jsonTables.Records("IPOQuota").Where(r => accounts.Contains((int?)r["Account"] ?? 0)))
            {
                int account = (int)r["Account"];
                var destination = Destination(r);
                list.Messages.Add(new IPOQuota
                {
                    Account = account,
                    StockAccount = Text(r["StockAccount"]),
                    ExDestination = destination,
                    AvailableQty = ((long?)r["AvailableQty"] ?? 0)
                        - placed.Where(o => o.Request.Account == account && o.Request.ExDestination == destination).Sum(o => o.Request.OrderQty),
                    StarAvailableQuota = (long?)r["StarAvailableQuota"] ?? 0,
                    RegisterDate = TradingDay()
                });
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// A subscription gets one match number for each 1000 shares on Shanghai (500 elsewhere),
        /// numbered on from the order's id.
        /// </summary>
        private void QueryHistoryNewStockMatchNO(byte[] identity, QueryHistoryNewStockMatchNORequest request)
        {
            var list = Finish(request, new HistoryNewStockMatchNOList());
            list.Messages.AddRange(IpoOrders(request.SessionToken, request.ClientId, request.Account, request.CustomerId).Select(o => new HistoryNewStockMatchNO
            {
                Account = o.Request.Account,
                Symbol = IpoSecuritySymbol(o.Request),
                Destintion = o.Request.ExDestination,
                SerialNo = (o.OrderId * 100000 + 1).ToString(),
                OccurQty = o.Request.OrderQty / MatchShares(o.Request.ExDestination),
                OrderTime = o.OrderTime,
                ReportNo = o.OrderId.ToString(),
                TradingDay = TradingDay(),
                TradeTime = o.TransactTime,
                TradeQty = o.Request.OrderQty,
                TradePrice = o.Request.Price,
                Side = o.Request.Side,
                ExOrderId = o.OrderId.ToString()
            }));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// Each subscription wins the offering's lot (its first match number is drawn) at the
        /// issue price; the cash for it is reported, not taken.
        /// </summary>
        private void QueryApplyingNewIPOResult(byte[] identity, QueryApplyingNewIPOResultRequest request)
        {
            var list = Finish(request, new ApplyingNewStockIPOResultList());
            foreach (var o in IpoOrders(request.SessionToken, request.ClientId, request.Account, request.CustomerId))
            {
                var ipo = IpoRecord(o.Request.Symbol, o.Request.ExDestination);
                long lucky = System.Math.Min(o.Request.OrderQty, (long?)ipo?["LotSize"] ?? 0);
                list.Messages.Add(new ApplyingNewStockIPOResult
                {
                    Account = o.Request.Account,
                    Symbol = IpoSecuritySymbol(o.Request),
                    Destintion = o.Request.ExDestination,
                    IpoLuckyQyt = lucky,
                    IpoLuckyAmount = lucky * o.Request.Price,
                    IssuePrice = o.Request.Price,
                    IpoStatus = tradeUnits[o.Request.Account].Cash >= lucky * o.Request.Price ? IPOStatus.CashOk : IPOStatus.CashShort,
                    IpoReportFlag = IPOReportStatus.Reported,
                    ClearDay = TradingDay(),
                    OrderNo = o.OrderId.ToString(),
                    TradingDay = TradingDay()
                });
            }
            Send(querySocket, identity, list);
        }
    }
}
