// The trading and query side of the trading server stand-in: orders, fills, cancels and the
// queries of orders, trades, positions and cash.
using com.cytatix.jalratra.common.netcomm.proto;
using NetMQ;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// How often the poller looks for orders whose fill is due.
        /// </summary>
        private const int FillTimerMs = 50;

        private readonly int fillDelayMs;
        private readonly NetMQTimer fillTimer;
        private readonly Dictionary<long, Order> orders = new Dictionary<long, Order>();
        private readonly List<ClientTradeReport> trades = new List<ClientTradeReport>();
        private long lastOrderId;
        private int lastListId;
        private long lastTradeId;

        private class Order
        {
            public byte[] Identity;
            public NewOrderSingle Request;
            public long OrderId;
            public OrdStatus Status;
            public long CumQty;
            public long CanceledQty;
            public double AvgPx;
            public long OrderTime;
            public long TransactTime;
            public DateTime FillTime;
            public string Text = "";
            /// <summary>
            /// The basket (NewOrderList) the order is a leg of: the server's id and the client's.
            /// </summary>
            public int ListId;
            public int ClientListId;
            /// <summary>
            /// An algo order (one with algo parameters) runs (Running) until it is suspended; a
            /// suspended one is not filled until it is resumed.
            /// </summary>
            public ExecType ExecType;
            /// <summary>
            /// An order on a trade unit whose product needs approval waits (PendingNew) until an
            /// administrator approves or refuses it (Approval.cs).
            /// </summary>
            public ApprovalStatus ApprovalStatus;
            public int ApproverId;
            public long ApprovalTime;

            public long LeavesQty
            {
                get { return Status == OrdStatus.New ? Request.OrderQty - CumQty : 0; }
            }
        }

        /// <summary>
        /// An order is acknowledged (New) at once, then filled whole at its limit price after the
        /// fill delay; on a trade unit whose product needs approval it first waits for that
        /// (Approval.cs). Without a session, or for a trade unit the server does not keep, it is
        /// rejected.
        /// </summary>
        private void PlaceOrder(byte[] identity, NewOrderSingle request, int listId = 0, int clientListId = 0)
        {
            var order = new Order
            {
                Identity = identity,
                Request = request,
                OrderId = ++lastOrderId,
                OrderTime = Now(),
                Status = OrdStatus.New,
                ListId = listId,
                ClientListId = clientListId,
                ExecType = request.AlgoParams == null ? ExecType.Unknown : ExecType.Running
            };
            order.TransactTime = order.OrderTime;
            if (FindSession(request.SessionToken, request.ClientId) == null)
            {
                order.Status = OrdStatus.Rejected;
                order.Text = "Not logged in.";
            }
            else if (!tradeUnits.ContainsKey(request.Account)
                || (IsCollateral(request.Side) && !tradeUnits.ContainsKey(request.CounterAccount)))
            {
                order.Status = OrdStatus.Rejected;
                order.Text = "Unknown trade unit.";
            }
            else if (IsFrozen(request.Account))
            {
                order.Status = OrdStatus.Rejected;
                order.Text = "Trade unit frozen.";
            }
            else
            {
                orders.Add(order.OrderId, order);
                RecordOrderAction(order.OrderId, request.ClientId);
                order.FillTime = DateTime.Now.AddMilliseconds(fillDelayMs);
                HoldForApproval(order);
            }
            SendReport(order, Report(order));
            if (order.Status == OrdStatus.New && fillDelayMs <= 0)
            {
                Fill(order);
            }
        }

        private void FillDueOrders()
        {
            var now = DateTime.Now;
            foreach (var order in orders.Values.Where(o => o.Status == OrdStatus.New && o.ExecType != ExecType.Suspended && o.FillTime <= now).ToList())
            {
                Fill(order);
            }
        }

        /// <summary>
        /// The order is booked on the trade unit (Book); a collateral transfer instead moves the
        /// shares from the normal trade unit (CounterAccount) to the credit one (Account), or
        /// back. The trade report goes out with the Filled report, and then the trade units are told
        /// which position changed (AccountChangingMsg), which the client queries again.
        /// </summary>
        private void Fill(Order order)
        {
            var request = order.Request;
            var unit = tradeUnits[request.Account];
            // A market order (sent without a price) fills at the symbol's last close.
            if (request.Price == 0 && request.OrderType > OrdType.Limit)
            {
                request.Price = ClosePrice(request.Symbol, request.ExDestination);
            }
            // A conversion or put-back fills at what its code's record gives (Convertibles.cs).
            if (IsConversion(request))
            {
                request.Price = ConversionPrice(request);
            }
            double amount = request.OrderQty * request.Price;
            // An IPO subscription books nothing: what it wins the IPO queries tell (Ipo.cs); nor do
            // an IPO inquiry and a vote (the vote code bought at the proposal code as price). A
            // conversion or put-back books on the bond and stock, not on its code (Convertibles.cs).
            var position = IsContract(request.SecurityType) || IsIpo(request) || request.ExtraTradingType == ExtraTradingRequestType.Ipoquote
                || request.ExtraTradingType == ExtraTradingRequestType.OnlineVoting || IsConversion(request) ? null : PositionOf(unit, request.Symbol, request.ExDestination);
            if (IsCollateral(request.Side))
            {
                var normal = PositionOf(tradeUnits[request.CounterAccount], request.Symbol, request.ExDestination);
                if (request.Side == Side.CollateralTransIn)
                {
                    Move(normal, position, request.OrderQty);
                }
                else
                {
                    Move(position, normal, request.OrderQty);
                }
            }
            else if (IsContract(request.SecurityType))
            {
                BookContract(unit, request);
            }
            else if (IsConversion(request))
            {
                BookConversion(unit, order);
            }
            else if (position != null)
            {
                Book(unit, position, request, amount);
                position.LastPx = request.Price;
            }

            order.Status = OrdStatus.Filled;
            order.CumQty = request.OrderQty;
            order.AvgPx = request.Price;
            order.TransactTime = Now();
            var trade = new ClientTradeReport
            {
                ClientId = request.ClientId,
                Account = request.Account,
                ClOrdId = request.ClOrdId,
                OrderId = order.OrderId,
                TradeId = (++lastTradeId).ToString(),
                Symbol = request.Symbol,
                Destination = request.ExDestination,
                Side = request.Side,
                OpenClose = request.OpenClose,
                LastPrice = request.Price,
                LastShares = request.OrderQty,
                TradeTime = order.TransactTime,
                TradeAmount = amount,
                AvgPrice = request.Price,
                CumQty = request.OrderQty,
                LeavesQty = 0,
                TotalTradeAmount = amount,
                TradingDay = TradingDay(),
                TransactTime = order.TransactTime
            };
            trades.Add(trade);

            var report = Report(order);
            report.Report.ExecId = lastTradeId;
            report.Report.TradeId = trade.TradeId;
            report.Report.LastShares = trade.LastShares;
            report.Report.LastPx = trade.LastPrice;
            report.Report.TradeAmt = amount;
            report.Report.GrossTradeAmt = amount;
            report.Report.TradeTime = trade.TradeTime;
            SendReport(order, report);
            Send(tradingSocket, order.Identity, new AccountChangingMsg { Account = request.Account, Symbol = request.Symbol });
            if (IsCollateral(request.Side))
            {
                Send(tradingSocket, order.Identity, new AccountChangingMsg { Account = request.CounterAccount, Symbol = request.Symbol });
            }
        }

        /// <summary>
        /// The last close the base data records give (ExStock, ExOption, ExFuture), 0 for a symbol
        /// they lack.
        /// </summary>
        private double ClosePrice(string symbol, ExDestination destination)
        {
            return (double?)StockRecord(symbol, destination)?["PreClosePrice"] ?? (double?)OptionRecord(symbol, destination)?["SecurityClosePx"]
                ?? (double?)FutureRecord(symbol, destination)?["PreSettlementPrice"] ?? 0;
        }

        /// <summary>
        /// A buy takes the amount from the trade unit's cash and adds the quantity to its position;
        /// a sell does the reverse. A margin buy is paid with money lent (on the symbol's contract),
        /// and a sell to repay pays that debt back first (the contract named, or all); a short sale
        /// sells borrowed shares and a buy to repay returns them, so neither changes the position.
        /// </summary>
        private void Book(TradeUnit unit, Position position, NewOrderSingle request, double amount)
        {
            var side = request.Side;
            long qty = request.OrderQty;
            var credit = CreditOf(unit.Account);
            string key = Key(position.Symbol, position.Destination);
            // A rights subscription (配股) pays for the new shares and uses the rights held up.
            if (request.ExtraTradingType == ExtraTradingRequestType.RightsOffering)
            {
                unit.Cash -= amount;
                Move(position, null, qty);
                return;
            }
            long owed;
            credit.Securities.TryGetValue(key, out owed);
            switch (side)
            {
                case Side.ShortSell:
                    unit.Cash += amount;
                    credit.Securities[key] = owed + qty;
                    return;
                case Side.BuyRepay:
                    unit.Cash -= amount;
                    credit.Securities[key] = owed - Math.Min(qty, owed);
                    return;
                case Side.MarginBuy:
                    FinancingOf(unit.Account, position, request.CreditPositionType).Amount += amount;
                    unit.Cash += amount;
                    break;
                case Side.SellRepay:
                    unit.Cash -= RepayFinancing(credit, request.ContractId, amount);
                    break;
            }
            if (IsBuy(side))
            {
                unit.Cash -= amount;
                position.Cost += amount;
                position.Qty += qty;
                position.TodayQty += qty;
            }
            else
            {
                unit.Cash += amount;
                Move(position, null, qty);
            }
        }

        /// <summary>
        /// Takes the quantity, and its share of the cost, from one position and adds both to the
        /// other (none when the shares leave the trade units).
        /// </summary>
        private static void Move(Position from, Position to, long qty)
        {
            double cost = from.Qty > 0 ? from.Cost * Math.Min(qty, from.Qty) / from.Qty : 0;
            from.Cost -= cost;
            from.Qty -= qty;
            if (to != null)
            {
                to.Cost += cost;
                to.Qty += qty;
                to.TodayQty += qty;
                to.LastPx = from.LastPx;
            }
        }

        private static Position PositionOf(TradeUnit unit, string symbol, ExDestination destination)
        {
            Position position;
            if (!unit.Positions.TryGetValue(Key(symbol, destination), out position))
            {
                position = new Position { Symbol = symbol, Destination = destination };
                unit.Positions.Add(Key(symbol, destination), position);
            }
            return position;
        }

        private static string Key(string symbol, ExDestination destination)
        {
            return symbol + "." + destination;
        }

        /// <summary>
        /// An ETF creation adds the ETF's units like a buy; a redemption takes them like a sell. So
        /// do a fund's merge (declared on the parent fund) and split.
        /// </summary>
        private static bool IsBuy(Side side)
        {
            return side == Side.Buy || side == Side.MarginBuy || side == Side.Creation || side == Side.Merge;
        }

        private static bool IsCollateral(Side side)
        {
            return side == Side.CollateralTransIn || side == Side.CollateralTransOut;
        }

        /// <summary>
        /// The execution report with the order it belongs to, so the client can show the report
        /// without the order at hand.
        /// </summary>
        private static ExecutionReportEx Report(Order order)
        {
            var request = order.Request;
            var report = new ExecutionReport
            {
                ClientId = request.ClientId,
                Account = request.Account,
                ClOrdId = request.ClOrdId,
                OrderId = order.OrderId,
                OrderStatus = order.Status,
                LeavesQty = order.LeavesQty,
                CumQty = order.CumQty,
                CanceledQty = order.CanceledQty,
                AvgPx = order.AvgPx,
                TradeAmt = order.CumQty * order.AvgPx,
                TransactTime = order.TransactTime,
                Text = order.Text,
                ListId = order.ListId,
                ClientListId = order.ClientListId,
                ExecType = order.ExecType,
                IsAlgoParentOrder = request.AlgoParams != null,
                ApprovalStatus = order.ApprovalStatus,
                ApproverId = order.ApproverId,
                ApprovalTime = order.ApprovalTime
            };
            var origin = new OriginalOrderInfo
            {
                SessionToken = request.SessionToken,
                Symbol = request.Symbol,
                SecurityType = request.SecurityType,
                Side = request.Side,
                OpenClose = request.OpenClose,
                OrderQty = request.OrderQty,
                OrderType = request.OrderType,
                Price = request.Price,
                HkOrderLotType = request.HkOrderLotType,
                CreditPositionType = request.CreditPositionType,
                HedgeFlag = request.HedgeFlag,
                ExDestination = request.ExDestination,
                CounterAccount = request.CounterAccount,
                OrderTime = order.OrderTime,
                AlgoParams = request.AlgoParams,
                IsCovered = request.IsCovered,
                ContractId = request.ContractId,
                StrategyId = request.StrategyId,
                InstructionId = request.InstructionId,
                ExtraTradingType = request.ExtraTradingType,
                BlockTradeType = request.BlockTradeType
            };
            return new ExecutionReportEx { Order = origin, Report = report };
        }

        /// <summary>
        /// A cancel of an open order cancels it (its report names the cancel request in ClOrdId and
        /// the order in OrigClOrdId); a cancel naming a basket (ListId, no OrderId) cancels the
        /// basket's open legs. An open algo order can be suspended and then resumed; the report
        /// tells it in ExecType. Anything else is rejected.
        /// </summary>
        private void OrderAction(byte[] identity, OrderActionRequest request)
        {
            Order order;
            orders.TryGetValue(request.OrderId, out order);
            bool basket = request.OrderId == 0 && request.ListId > 0;
            var open = orders.Values.Where(o => o.Status == OrdStatus.New
                && (basket ? o.ListId == request.ListId && o.Request.Account == request.Account : o == order)).ToList();
            string text = null;
            if (FindSession(request.SessionToken, request.ClientId) == null)
            {
                text = "Not logged in.";
            }
            else if (!basket && order == null)
            {
                text = "Unknown order.";
            }
            else if (open.Count == 0)
            {
                text = "Order is not open.";
            }
            else if (request.ActionType == OrderActionType.SuspendAction || request.ActionType == OrderActionType.ResumeAction)
            {
                if (basket || order.ExecType == ExecType.Unknown)
                {
                    text = "Not an algo order.";
                }
                else if ((order.ExecType == ExecType.Suspended) == (request.ActionType == OrderActionType.SuspendAction))
                {
                    text = order.ExecType == ExecType.Suspended ? "Order is already suspended." : "Order is not suspended.";
                }
            }
            else if (request.ActionType != OrderActionType.CancelAction)
            {
                text = "Unknown action.";
            }

            if (text != null)
            {
                var reject = new OrderActionReject
                {
                    SessionToken = request.SessionToken,
                    ClientId = request.ClientId,
                    Account = request.Account,
                    ClOrdId = request.ClOrdId,
                    OrigClOrdId = order == null ? 0 : order.Request.ClOrdId,
                    OrderId = request.OrderId,
                    ListId = request.ListId,
                    ActionType = request.ActionType,
                    OrderStatus = order == null ? OrdStatus.UnknownStatus : order.Status,
                    ParentOrderId = request.ParentOrderId,
                    Text = text
                };
                Send(tradingSocket, identity, reject);
                return;
            }

            foreach (var target in open)
            {
                target.TransactTime = Now();
                RecordOrderAction(target.OrderId, request.ClientId);
                if (request.ActionType == OrderActionType.SuspendAction)
                {
                    target.ExecType = ExecType.Suspended;
                }
                else if (request.ActionType == OrderActionType.ResumeAction)
                {
                    target.ExecType = ExecType.Resumed;
                    target.FillTime = DateTime.Now.AddMilliseconds(fillDelayMs);
                }
                else
                {
                    target.CanceledQty = target.LeavesQty;
                    target.Status = OrdStatus.Canceled;
                }
                var report = Report(target);
                if (target.Status == OrdStatus.Canceled)
                {
                    report.Report.ClOrdId = request.ClOrdId;
                    report.Report.OrigClOrdId = target.Request.ClOrdId;
                }
                SendReport(target, report);
            }
        }

        /// <summary>
        /// Each leg of a basket is placed as an order of its own that carries the basket's ids and
        /// algo parameters.
        /// </summary>
        private void PlaceOrderList(byte[] identity, NewOrderList request)
        {
            int listId = ++lastListId;
            foreach (var leg in request.Orders)
            {
                PlaceOrder(identity, new NewOrderSingle
                {
                    SessionToken = request.SessionToken,
                    ClientId = request.ClientId,
                    Account = request.Account,
                    ClOrdId = leg.ClOrdId,
                    ExDestination = leg.ExDestination,
                    Symbol = leg.Symbol,
                    SecurityType = leg.SecurityType,
                    Side = leg.Side,
                    OpenClose = leg.OpenClose,
                    OrderQty = leg.OrderQty,
                    OrderType = leg.OrderType,
                    Price = leg.Price,
                    HkOrderLotType = leg.HkOrderLotType,
                    CreditPositionType = leg.CreditPositionType,
                    HedgeFlag = leg.HedgeFlag,
                    IsCovered = leg.IsCovered,
                    ExtraTradingType = leg.ExtraTradingType,
                    StrategyId = leg.StrategyId,
                    ContractId = leg.ContractId,
                    InstructionId = leg.InstructionId,
                    StockAccount = leg.StockAccount,
                    AlgoParams = request.AlgoParams
                }, listId, request.ClientListId);
            }
        }

        /// <summary>
        /// The trade units a query covers: the one named, or all of the user's when none is (for an
        /// administrator every trade unit, or the customer's when the query names one, as
        /// CsrAccount's CustomerID gives it); none without a session.
        /// </summary>
        private List<int> Accounts(int sessionToken, int clientId, int account, int customerId = 0)
        {
            var user = FindSession(sessionToken, clientId);
            if (user == null)
            {
                return new List<int>();
            }
            if (account > 0)
            {
                return tradeUnits.ContainsKey(account) ? new List<int> { account } : new List<int>();
            }
            if (user.UserType == UserType.Admin || user.UserType == UserType.SysAdmin)
            {
                return tradeUnits.Keys.Where(unit => customerId <= 0
                    || (string)jsonTables.Find("CsrAccount", "AccountID", unit.ToString())?["CustomerID"] == customerId.ToString()).ToList();
            }
            return user.TradeUnits;
        }

        private void QueryOrder(byte[] identity, QueryOrderRequest request, bool isHistory = false)
        {
            var list = Finish(request, new ClientOrderReportList { IsHistory = isHistory });
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            bool collateral = request.OrderType == QueryOrderType.CollateralInOutOrder;
            foreach (var order in orders.Values)
            {
                var o = order.Request;
                if (!accounts.Contains(o.Account)
                    || IsCollateral(o.Side) != collateral
                    || (request.Symbol.Length > 0 && request.Symbol != o.Symbol)
                    || (request.ClientOrderId > 0 && request.ClientOrderId != o.ClOrdId)
                    || (request.OrderId > 0 && request.OrderId != order.OrderId))
                {
                    continue;
                }
                list.Reports.Add(new ClientOrderReport
                {
                    ClientId = o.ClientId,
                    Account = o.Account,
                    ClOrdId = o.ClOrdId,
                    OrderId = order.OrderId,
                    BasketId = order.ListId,
                    ClientBasketId = order.ClientListId,
                    IsAlgoParentOrder = o.AlgoParams != null,
                    Symbol = o.Symbol,
                    OrderTime = order.OrderTime,
                    OrderStatus = order.Status,
                    OrderType = o.OrderType,
                    ExDestination = o.ExDestination,
                    Side = o.Side,
                    OpenClose = o.OpenClose,
                    OrderQty = o.OrderQty,
                    OrderPrice = o.Price,
                    HkOrderLotType = o.HkOrderLotType,
                    CreditPositionType = o.CreditPositionType,
                    HedgeFlag = o.HedgeFlag,
                    CumQty = order.CumQty,
                    LeavesQty = order.LeavesQty,
                    TotalTradeAmount = order.CumQty * order.AvgPx,
                    TradingDay = TradingDay(),
                    Text = order.Text,
                    CounterAccount = o.CounterAccount,
                    TransactTime = order.TransactTime,
                    AvgPrice = order.AvgPx,
                    ApprovalStatus = order.ApprovalStatus,
                    ApproverId = order.ApproverId,
                    ApprovalTime = order.ApprovalTime,
                    ExtraTradingType = o.ExtraTradingType,
                    BlockTradeType = o.BlockTradeType
                });
            }
            Send(querySocket, identity, list);
        }

        private void QueryTrade(byte[] identity, QueryTradeRequest request, bool isHistory = false)
        {
            var list = Finish(request, new ClientTradeReportList { IsHistory = isHistory });
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Reports.AddRange(trades.Where(t => accounts.Contains(t.Account)
                && (request.Symbol.Length == 0 || request.Symbol == t.Symbol)
                && (request.ClientOrderId <= 0 || request.ClientOrderId == t.ClOrdId)
                && (request.OrderId <= 0 || request.OrderId == t.OrderId)));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The server keeps no standard-coupon positions, so that query gets an empty list.
        /// </summary>
        private void QueryPosition(byte[] identity, QueryPositionRequest request, bool isHistory = false)
        {
            var list = Finish(request, new ClientPositionReportList { IsHistory = isHistory });
            if (request.PositionType != QueryPositionType.StandardSecuritiesType)
            {
                foreach (int account in Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId))
                {
                    foreach (var position in tradeUnits[account].Positions.Values)
                    {
                        if (request.Symbol.Length > 0 && request.Symbol != position.Symbol)
                        {
                            continue;
                        }
                        double marketValue = position.Qty * position.LastPx;
                        list.Reports.Add(new ClientPositionReport
                        {
                            Account = account,
                            Symbol = position.Symbol,
                            ExDestination = position.Destination,
                            AvailQty = position.Qty,
                            LatestQty = position.Qty,
                            YesterdayQty = position.Qty - position.TodayQty,
                            TodayQty = position.TodayQty,
                            StockPositionType = position.StockPositionType,
                            CostPx = position.Qty > 0 ? position.Cost / position.Qty : 0,
                            LastPx = position.LastPx,
                            MarketValue = marketValue,
                            Pnl = marketValue - position.Cost,
                            TradingDay = TradingDay()
                        });
                    }
                    list.Reports.AddRange(ContractPositionReports(account, request.Symbol));
                }
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// A credit unit (CsrAccount's AccountType Margin) can borrow its margin left (MarginLeft)
        /// on either position type (普通/专项头寸可融资金), which bounds 融资融券's 可融买入数量.
        /// </summary>
        private void QueryCash(byte[] identity, QueryCashRequest request, bool isHistory = false)
        {
            var list = Finish(request, new ClientCashReportList { IsHistory = isHistory });
            foreach (int account in Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId))
            {
                var unit = tradeUnits[account];
                double marketValue = unit.Positions.Values.Sum(p => p.Qty * p.LastPx);
                double borrowing = Text(jsonTables.Find("CsrAccount", "AccountID", account.ToString())?["AccountType"]) == "Margin" ? MarginLeft(unit) : 0;
                list.Reports.Add(new ClientCashReport
                {
                    ClientId = unit.ClientId,
                    Account = account,
                    OpenAccountBalance = unit.InitialCash,
                    InitialBalance = unit.InitialCash,
                    AvailableBalance = unit.Cash,
                    TotalAsset = unit.Cash + marketValue,
                    MarketValue = marketValue,
                    StockMarketValue = marketValue,
                    CashAvailableFund = unit.Cash,
                    TradingDay = TradingDay(),
                    WithdrawableBalance = unit.Cash,
                    NetAsset = unit.Cash + marketValue,
                    EnableOutAsset = unit.Cash,
                    NormalBorrowingCash = borrowing,
                    SpecialBorrowingCash = borrowing
                });
            }
            Send(querySocket, identity, list);
        }
    }
}
