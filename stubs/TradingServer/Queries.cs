// The query side of the trading server stand-in beyond orders, trades, positions, cash and
// instructions: history queries, the trade units' order and cancel counts, credit assets,
// liabilities and repayments, strategy lists, the trade units' connection states, and an empty
// finished list for each query of things the server keeps none of.
// The server keeps no history: a history query is answered from today's state.
using com.cytatix.jalratra.common.netcomm.proto;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// Today's credit repayments (Credit.cs), accepted or refused, for the repayment queries.
        /// </summary>
        private readonly List<CreditCashRepayReport> cashRepays = new List<CreditCashRepayReport>();
        private readonly List<CreditSecurityRepayReport> securityRepays = new List<CreditSecurityRepayReport>();

        /// <summary>
        /// The list that answers each query of things the server keeps none of (option strategies,
        /// combinations' split and exercise orders, covered-security and position transfers,
        /// exercise debts, deliveries, assignments and gaps).
        /// </summary>
        private static readonly Dictionary<Type, Type> emptyLists = new Dictionary<Type, Type>
        {
            { typeof(QueryTransferPositionRequest), typeof(TransferPositionReportList) },
            { typeof(QueryTransferPositionRecordRequest), typeof(TransferPositionRecordReportList) },
            { typeof(QueryOptionStrategyRequest), typeof(OptionStrategyList) },
            { typeof(OptionStrategyCombinationSplitOrderRequest), typeof(OptionStrategyCombinationSplitOrderReportList) },
            { typeof(OptionCombinationExerciseOrderRequest), typeof(OptionCombinationExerciseReportList) },
            { typeof(QueryCoveredSecuritiesTransferRequest), typeof(OptionCoveredSecuritiesTransferReportList) },
            { typeof(QueryOptionExerciseDebtRequest), typeof(OptionExerciseDebtReportList) },
            { typeof(QueryOptionExerciseDeliveryRequest), typeof(OptionExerciseDeliveryReportList) },
            { typeof(QueryOptionExerciseAssignRequest), typeof(OptionExerciseAssignReportList) },
            { typeof(QueryOptionExerciseGapRequest), typeof(OptionExerciseGapReportList) }
        };

        /// <summary>
        /// The list of each kind of monitor messages and of forced refresh (a kind without a list
        /// gets no answer).
        /// </summary>
        private static readonly Dictionary<MonitorMessageType, Type> monitorLists = new Dictionary<MonitorMessageType, Type>
        {
            { MonitorMessageType.ProcessMsgType, typeof(ProcessMsgList) },
            { MonitorMessageType.IntraSystemConnStatusType, typeof(IntraSystemConnStatusList) },
            { MonitorMessageType.UserConnStatusType, typeof(UserConnStatusList) },
            { MonitorMessageType.AlertMessageType, typeof(AlertMessageList) },
            { MonitorMessageType.FixconnStateMsgType, typeof(FIXConnStateMsgList) },
            { MonitorMessageType.ClientLoginStatusType, typeof(ClientLoginStatusList) },
            { MonitorMessageType.AccountConnStateMsgType, typeof(AccountConnStateMsgList) },
            { MonitorMessageType.RiskWarningMsgType, typeof(RiskWarningMsgList) }
        };

        private static readonly Dictionary<ForceRefreshQueryType, Type> refreshLists = new Dictionary<ForceRefreshQueryType, Type>
        {
            { ForceRefreshQueryType.ForceRefreshOptionExerciseDebts, typeof(OptionExerciseDebtReportList) },
            { ForceRefreshQueryType.ForceRefreshOptionExerciseGap, typeof(OptionExerciseGapReportList) },
            { ForceRefreshQueryType.ForceRefreshOptionExerciseDeliverys, typeof(OptionExerciseDeliveryReportList) },
            { ForceRefreshQueryType.ForceRefreshOptionExerciseAssigns, typeof(OptionExerciseAssignReportList) }
        };

        /// <summary>
        /// The state is always current, so a forced refresh answers as the matching query does.
        /// </summary>
        private void ForceQuery(byte[] identity, ForceQueryRequest request)
        {
            Type type;
            switch (request.RefreshQueryType)
            {
                case ForceRefreshQueryType.ForceRefreshCash:
                    QueryCash(identity, Copy(request, new QueryCashRequest()));
                    break;
                case ForceRefreshQueryType.ForceRefreshPosition:
                    QueryPosition(identity, Copy(request, new QueryPositionRequest()));
                    break;
                case ForceRefreshQueryType.ForceRefershCreditAsset:
                    QueryCreditAsset(identity, Copy(request, new QueryCreditAssetRequest()));
                    break;
                case ForceRefreshQueryType.ForceRefreshOptionAsset:
                    QueryOptionAsset(identity, Copy(request, new QueryOptionAssetRequest()));
                    break;
                case ForceRefreshQueryType.ForceRefreshOptionCoverStocks:
                    QueryCoveredSecurities(identity, Copy(request, new QueryCoveredSecuritiesRequest()));
                    break;
                case ForceRefreshQueryType.ForceRefreshShareholderMeeting:
                    QueryShareholderMeeting(identity, Copy(request, new QueryShareholderMeetingRequest()));
                    break;
                case ForceRefreshQueryType.ForceRefreshMeetingProposalList:
                    QueryMeetingProposal(identity, Copy(request, new QueryMeetingProposalRequest()));
                    break;
                default:
                    if (refreshLists.TryGetValue(request.RefreshQueryType, out type))
                    {
                        Send(querySocket, identity, Finish(request, (IMessage)Activator.CreateInstance(type)));
                    }
                    break;
            }
        }

        /// <summary>
        /// Answers a query named in emptyLists; false for any other message.
        /// </summary>
        private bool QueryNothingKept(byte[] identity, string requestName, byte[] body)
        {
            var type = emptyLists.Keys.FirstOrDefault(t => t.Name == requestName);
            if (type == null)
            {
                return false;
            }
            var request = ((MessageParser)type.GetProperty("Parser").GetValue(null)).ParseFrom(body);
            Send(querySocket, identity, Finish(request, (IMessage)Activator.CreateInstance(emptyLists[type])));
            return true;
        }

        /// <summary>
        /// The trade units' connection states (each of the user's trade units is connected, and
        /// normal unless frozen), the processes' states and the logins (Monitoring.cs); the other
        /// monitor messages are not kept.
        /// </summary>
        private void QueryMonitor(byte[] identity, QueryMonitorRequest request)
        {
            Type type;
            if (!monitorLists.TryGetValue(request.MessageType, out type))
            {
                return;
            }
            var list = Finish(request, (IMessage)Activator.CreateInstance(type));
            if (list is AccountConnStateMsgList)
            {
                ((AccountConnStateMsgList)list).Messages.AddRange(Accounts(request.SessionToken, request.ClientId, 0, request.CustomerId).Select(account => new AccountConnStateMsg
                {
                    SessionToken = request.SessionToken,
                    Account = account,
                    AccountState = IsFrozen(account) ? AccountState.AccountFronzen : AccountState.AccountNormal,
                    ConnState = AccountConnState.AccountConnected,
                    MsgTime = MonitorTime()
                }));
            }
            AddMonitorMessages(request, list);
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// Copies into the list the request's fields it shares (SessionToken, ClientId, RequestId,
        /// Account, IsHistory ...) and makes it the last page (where it has pages): successful for a
        /// known session, else refused.
        /// </summary>
        private T Finish<T>(IMessage request, T list) where T : IMessage
        {
            Copy(request, list);
            bool found = FindSession((int)request.GetType().GetProperty("SessionToken").GetValue(request),
                (int)(request.GetType().GetProperty("ClientId")?.GetValue(request) ?? 0)) != null;
            list.GetType().GetProperty("IsSuccess").SetValue(list, found);
            list.GetType().GetProperty("IsLast")?.SetValue(list, true);
            list.GetType().GetProperty("Text").SetValue(list, found ? "" : "Not logged in.");
            return list;
        }

        /// <summary>
        /// Sets each settable property of the target from the source's property of the same name
        /// and type.
        /// </summary>
        private static T Copy<T>(IMessage source, T target) where T : IMessage
        {
            foreach (var property in target.GetType().GetProperties().Where(p => p.CanWrite))
            {
                var from = source.GetType().GetProperty(property.Name);
                if (from != null && from.PropertyType == property.PropertyType)
                {
                    property.SetValue(target, from.GetValue(source));
                }
            }
            return target;
        }

        private void QueryHistoryOrder(byte[] identity, QueryHistoryOrderRequest request)
        {
            QueryOrder(identity, Copy(request, new QueryOrderRequest()), true);
        }

        private void QueryHistoryTrade(byte[] identity, QueryHistoryTradeRequest request)
        {
            QueryTrade(identity, Copy(request, new QueryTradeRequest()), true);
        }

        private void QueryHistoryPosition(byte[] identity, QueryHistoryPositionRequest request)
        {
            QueryPosition(identity, Copy(request, new QueryPositionRequest()), true);
        }

        private void QueryHistoryCash(byte[] identity, QueryHistoryCashRequest request)
        {
            QueryCash(identity, Copy(request, new QueryCashRequest()), true);
        }

        private static readonly ExDestination[] shanghai = { ExDestination.ShA, ExDestination.ShB, ExDestination.ShOption };
        private static readonly ExDestination[] shenzhen = { ExDestination.SzA, ExDestination.SzB, ExDestination.SzOption };

        /// <summary>
        /// Each trade unit's orders and cancels today on Shanghai and Shenzhen (高频交易记录查询):
        /// the counts, the cancel rate and the most orders placed in one second (the server keeps no
        /// cancel times, so none is counted as canceled within a second).
        /// </summary>
        private void QueryUnusualTrade(byte[] identity, QueryUnusualTradeRequest request)
        {
            var list = Finish(request, new ClientUnusualTradeReportList());
            foreach (int account in Accounts(request.SessionToken, request.ClientId, request.Account))
            {
                var placed = orders.Values.Where(o => o.Request.Account == account).ToList();
                var sh = placed.Where(o => shanghai.Contains(o.Request.ExDestination)).ToList();
                var sz = placed.Where(o => shenzhen.Contains(o.Request.ExDestination)).ToList();
                Func<List<Order>, long> canceled = market => market.Count(o => o.Status == OrdStatus.Canceled);
                Func<List<Order>, long> perSecond = market => market.GroupBy(o => o.OrderTime / 1000).Select(g => (long)g.Count()).DefaultIfEmpty().Max();
                list.Reports.Add(new UnusualTradeReport
                {
                    Account = account,
                    ShOrderNum = sh.Count,
                    ShCancelNum = canceled(sh),
                    ShCancelRate = sh.Count > 0 ? (double)canceled(sh) / sh.Count : 0,
                    ShOrderNumPerSecond = perSecond(sh),
                    SzOrderNum = sz.Count,
                    SzCancelNum = canceled(sz),
                    SzCancelRate = sz.Count > 0 ? (double)canceled(sz) / sz.Count : 0,
                    SzOrderNumPerSecond = perSecond(sz),
                    TotalOrderNum = placed.Count,
                    TotalCancelNum = canceled(placed),
                    TradingDay = TradingDay()
                });
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The market value of the shares a trade unit owes for short sales, at their last price.
        /// </summary>
        private double ShortValue(TradeUnit unit)
        {
            Position position;
            return CreditOf(unit.Account).Securities.Sum(s => unit.Positions.TryGetValue(s.Key, out position) ? s.Value * position.LastPx : 0);
        }

        /// <summary>
        /// Each trade unit's assets against its debts: the money lent for margin buys and the
        /// shares lent for short sales. The margin left (MarginLeft) is what it can borrow for
        /// margin buys and what it can sell short, up to what the shares it can still borrow are
        /// worth; its cash buys collateral.
        /// </summary>
        private void QueryCreditAsset(byte[] identity, QueryCreditAssetRequest request)
        {
            var list = Finish(request, new ClientCreditAssetReportList());
            foreach (int account in Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId))
            {
                var unit = tradeUnits[account];
                double financing = CreditOf(account).TotalFinancing;
                double shortValue = ShortValue(unit);
                double marketValue = unit.Positions.Values.Sum(p => p.Qty * p.LastPx);
                double guaranty = unit.Cash + marketValue;
                double margin = MarginLeft(unit);
                list.Reports.Add(new ClientCreditAssetReport
                {
                    Account = account,
                    CashAsset = unit.Cash,
                    MarketValue = marketValue,
                    GuarantyAsset = guaranty,
                    TotalDebit = financing + shortValue,
                    NetAsset = guaranty - financing - shortValue,
                    MaintenanceRatio = financing + shortValue > 0 ? guaranty / (financing + shortValue) : 0,
                    MarginBuyAmount = financing,
                    ShortSellMarketValue = shortValue,
                    AvailableCashRepay = Math.Min(unit.Cash, financing),
                    AvailableBuyCollateral = unit.Cash,
                    AvailableMarginBuy = margin,
                    AvailableToShortSell = Math.Min(margin, LendableValue(account)),
                    TradingDay = TradingDay(),
                    UpdatingTime = Now()
                });
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The money a trade unit owes for margin buys, one liability per contract (symbol); a
        /// repaid contract stays with nothing owed, so the client's merged rows show it paid.
        /// </summary>
        private void QueryFinancingLiability(byte[] identity, QueryFinancingLiabilityRequest request)
        {
            var list = Finish(request, new ClientFinancingLiabilityList());
            foreach (int account in Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId))
            {
                foreach (var contract in CreditOf(account).Financing.Values.Where(c => request.Symbol.Length == 0 || request.Symbol == c.Symbol))
                {
                    list.Reports.Add(new ClientFinancingLiability
                    {
                        Account = account,
                        Symbol = contract.Symbol,
                        ExDestination = contract.Destination,
                        OpenDate = contract.OpenDate,
                        TotalDebit = contract.Amount,
                        ContractDayFund = contract.Amount,
                        ContractCode = contract.ContractId,
                        ContractStatus = contract.Amount > 0 ? ContractStatus.NoRepay : ContractStatus.ClientRepay,
                        PositionType = contract.PositionType,
                        TradingDay = TradingDay(),
                        UpdatingTime = Now()
                    });
                }
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The shares a trade unit owes for short sales, one liability per symbol, on the position
        /// type of the shares lent (its BorrowingSecurity record); a repaid one stays with nothing
        /// owed.
        /// </summary>
        private void QuerySecurityLiability(byte[] identity, QuerySecurityLiabilityRequest request)
        {
            var list = Finish(request, new ClientSecurityLiabilityList());
            foreach (int account in Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId))
            {
                var unit = tradeUnits[account];
                foreach (var owed in CreditOf(account).Securities)
                {
                    var position = unit.Positions[owed.Key];
                    if (request.Symbol.Length > 0 && request.Symbol != position.Symbol)
                    {
                        continue;
                    }
                    list.Reports.Add(new ClientSecurityLiability
                    {
                        Account = account,
                        Symbol = position.Symbol,
                        ExDestination = position.Destination,
                        TotalDebit = owed.Value * position.LastPx,
                        ContractDayQty = owed.Value,
                        ContractCode = account + "." + owed.Key,
                        PositionType = Named<CreditPositionType>(jsonTables.Records("BorrowingSecurity").FirstOrDefault(r => (int?)r["Account"] == account
                            && Text(r["Symbol"]) == position.Symbol && Destination(r) == position.Destination)?["PositionType"]),
                        TradingDay = TradingDay(),
                        UpdatingTime = Now()
                    });
                }
            }
            Send(querySocket, identity, list);
        }

        private void QueryCashRepay(byte[] identity, QueryCashRepayRequest request)
        {
            var list = Finish(request, new ClientCashRepayList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Reports.AddRange(cashRepays.Where(r => accounts.Contains(r.Account)).Select(r => new ClientCashRepayReport
            {
                Account = r.Account,
                OrderId = r.OrderId,
                ContractId = r.ContractId,
                OrderTime = r.TransactTime,
                CashRepayOrderAmount = r.OrderAmount,
                CashRepayTradeAmount = r.TradedAmount,
                Success = r.IsSuccess,
                ErrrorMsg = r.ErrorMsg,
                PositionType = r.CreditPositionType,
                InstructionId = r.InstructionId
            }));
            Send(querySocket, identity, list);
        }

        private void QuerySecurityRepay(byte[] identity, QuerySecurityRepayRequest request)
        {
            var list = Finish(request, new ClientSecurityRepayList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Reports.AddRange(securityRepays.Where(r => accounts.Contains(r.Account)
                && (request.Symbol.Length == 0 || request.Symbol == r.Symbol)).Select(r => new ClientSecurityRepayReport
            {
                Account = r.Account,
                OrderId = r.OrderId,
                ContractId = r.ContractId,
                OrderTime = r.TransactTime,
                SecRepayStockAccount = r.StockAccount,
                SecRepaySymbol = r.Symbol,
                Destination = r.ExDestination,
                SecRepayOrderQty = r.OrderQty,
                SecRepayOrderStatus = r.Status,
                Success = r.Status == SecurityRepayStatus.RepayFilled,
                ErrrorMsg = r.ErrorMsg,
                PositionType = r.CreditPositionType,
                InstructionId = r.InstructionId
            }));
            Send(querySocket, identity, list);
        }

        private void QueryStrategyOrder(byte[] identity, QueryStrategyOrderRequest request)
        {
            var list = Finish(request, new ClientStrategyOrderReportList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Messages.AddRange(strategyOrders.Values.Where(o => accounts.Contains(o.Account)));
            Send(querySocket, identity, list);
        }

        private void QueryStrategyTemplate(byte[] identity, QueryStrategyTemplateRequest request)
        {
            var list = Finish(request, new ClientStrategyTemplateList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Templates.AddRange(strategyTemplates.Values.Where(t => accounts.Contains(t.Account)));
            Send(querySocket, identity, list);
        }

        private void QueryStrategyInstruction(byte[] identity, QueryStrategyInstructionRequest request)
        {
            var list = Finish(request, new ClientStrategyInstructionList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Instructions.AddRange(strategies.Values.Where(s => accounts.Contains(s.Account)));
            Send(querySocket, identity, list);
        }
    }
}
