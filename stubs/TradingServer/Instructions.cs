// The instruction side of the trading server stand-in: instruction orders and baskets are
// created, dispatched to a trader, traded, stopped, filled or canceled, and queried.
using com.cytatix.jalratra.common.netcomm.proto;
using Google.Protobuf;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        private readonly Dictionary<long, InstructionOrder> instructions = new Dictionary<long, InstructionOrder>();
        private readonly Dictionary<long, InstructionBasket> baskets = new Dictionary<long, InstructionBasket>();
        /// <summary>
        /// The trading socket's identity of each client, for the pushes to the creator, the
        /// dispatcher and the trader of an instruction.
        /// </summary>
        private readonly Dictionary<int, byte[]> tradingIdentities = new Dictionary<int, byte[]>();
        private long lastInstructionId;
        private long lastBasketId;

        /// <summary>
        /// A new instruction gets the server's id and starts in InstructionCreation; without a
        /// session, or for a trade unit the server does not keep, it comes back rejected.
        /// </summary>
        private void PlaceInstruction(byte[] identity, InstructionOrder request)
        {
            tradingIdentities[request.ClientId] = identity;
            CreateInstruction(request, 0, FindSession(request.SessionToken, request.ClientId) != null);
            Push(request, request.Account, request.ClientId, request.DispatcherId, request.TraderId);
        }

        private void PlaceInstructionBasket(byte[] identity, InstructionBasket request)
        {
            tradingIdentities[request.ClientId] = identity;
            bool loggedIn = FindSession(request.SessionToken, request.ClientId) != null;
            request.BasketId = loggedIn ? ++lastBasketId : 0;
            request.BasketTime = Now();
            request.TransactTime = request.BasketTime;
            request.InstructionStatus = loggedIn ? InstructionStatus.InstructionCreation : InstructionStatus.InstructionRejected;
            request.Text = loggedIn ? "" : "Not logged in.";
            foreach (var leg in request.Legs)
            {
                CreateInstruction(leg, request.BasketId, loggedIn);
            }
            if (loggedIn)
            {
                baskets.Add(request.BasketId, request);
            }
            Push(request, request.Account, request.ClientId, request.DispatcherId, request.TraderId);
        }

        private void CreateInstruction(InstructionOrder order, long basketId, bool loggedIn)
        {
            order.BasketId = basketId;
            order.OrderTime = Now();
            order.TransactTime = order.OrderTime;
            order.InstructionStatus = InstructionStatus.InstructionRejected;
            if (!loggedIn)
            {
                order.Text = "Not logged in.";
            }
            else if (!tradeUnits.ContainsKey(order.Account))
            {
                order.Text = "Unknown trade unit.";
            }
            else
            {
                order.InstructionId = ++lastInstructionId;
                order.InstructionStatus = InstructionStatus.InstructionCreation;
                instructions.Add(order.InstructionId, order);
            }
        }

        /// <summary>
        /// An action names an instruction, or only a basket, which it then applies to the basket
        /// and to each of its legs that allows it. Cancel and dispatch (which hands the instruction
        /// to the request's trader) hold until trading starts; stop and fill until the instruction
        /// ends. Anything else is rejected.
        /// </summary>
        private void InstructionAction(byte[] identity, InstructionActionRequest request)
        {
            tradingIdentities[request.ClientId] = identity;
            InstructionOrder order = null;
            InstructionBasket basket = null;
            string text = null;
            if (FindSession(request.SessionToken, request.ClientId) == null)
            {
                text = "Not logged in.";
            }
            else if (request.InstructionId != 0 ? !instructions.TryGetValue(request.InstructionId, out order) : !baskets.TryGetValue(request.BasketId, out basket))
            {
                text = "Unknown instruction.";
            }
            else if (!Allows(order?.InstructionStatus ?? basket.InstructionStatus, request.ActionType))
            {
                text = string.Format("Instruction is {0}.", order?.InstructionStatus ?? basket.InstructionStatus);
            }

            if (text != null)
            {
                var reject = new InstructionActionReject
                {
                    SessionToken = request.SessionToken,
                    ClientId = request.ClientId,
                    Account = request.Account,
                    InstructionId = request.InstructionId,
                    BasketId = request.BasketId,
                    ActionType = request.ActionType,
                    Text = text
                };
                Send(tradingSocket, identity, reject);
                return;
            }

            if (order != null)
            {
                Apply(order, request);
                Push(order, order.Account, order.ClientId, order.DispatcherId, order.TraderId);
                return;
            }
            foreach (var leg in basket.Legs.Where(l => Allows(l.InstructionStatus, request.ActionType)))
            {
                Apply(leg, request);
            }
            basket.InstructionStatus = Status(request.ActionType);
            basket.TraderId = request.ActionType == InstructionActionType.InstructionDispatchAction ? request.TraderId : basket.TraderId;
            basket.TransactTime = Now();
            Push(basket, basket.Account, basket.ClientId, basket.DispatcherId, basket.TraderId);
        }

        private static bool Allows(InstructionStatus status, InstructionActionType action)
        {
            switch (action)
            {
                case InstructionActionType.InstructionCancelAction:
                case InstructionActionType.InstructionDispatchAction:
                    return status < InstructionStatus.InstructionTrade;
                case InstructionActionType.InstructionStopAction:
                case InstructionActionType.InstructionFillAction:
                    return status < InstructionStatus.InstructionCanceled;
                default:
                    return false;
            }
        }

        private static InstructionStatus Status(InstructionActionType action)
        {
            switch (action)
            {
                case InstructionActionType.InstructionCancelAction:
                    return InstructionStatus.InstructionCanceled;
                case InstructionActionType.InstructionDispatchAction:
                    return InstructionStatus.InstructionDispatch;
                case InstructionActionType.InstructionStopAction:
                    return InstructionStatus.InstructionStopped;
                default:
                    return InstructionStatus.InstructionFilled;
            }
        }

        private static void Apply(InstructionOrder order, InstructionActionRequest request)
        {
            order.InstructionStatus = Status(request.ActionType);
            if (request.ActionType == InstructionActionType.InstructionDispatchAction)
            {
                order.TraderId = request.TraderId;
            }
            order.TransactTime = Now();
        }

        /// <summary>
        /// An accepted order placed for a dispatched instruction starts its trading.
        /// </summary>
        private void TradeInstruction(NewOrderSingle request)
        {
            InstructionOrder order;
            if (request.InstructionId != 0 && instructions.TryGetValue(request.InstructionId, out order)
                && order.InstructionStatus == InstructionStatus.InstructionDispatch && orders.Values.Any(o => o.Request == request))
            {
                order.InstructionStatus = InstructionStatus.InstructionTrade;
                order.TransactTime = Now();
                Push(order, order.Account, order.ClientId, order.DispatcherId, order.TraderId);
            }
        }

        /// <summary>
        /// Today's instructions, or baskets, that the user created, dispatches (named, or as a
        /// dispatcher of the trade unit's product) or trades, of the trade unit named or of all.
        /// </summary>
        private void QueryInstruction(byte[] identity, QueryInstructionRequest request)
        {
            var user = FindSession(request.SessionToken, request.ClientId);
            int id = user == null ? -1 : user.ClientId;
            if (request.QueryType == InstructioQueryType.BasketQuery)
            {
                var list = Finish(request, new ClientInstructionBasketReportList());
                list.Baskets.AddRange(baskets.Values.Where(b => (request.Account == 0 || request.Account == b.Account)
                    && (b.ClientId == id || b.DispatcherId == id || b.TraderId == id || Dispatchers(b.Account).Contains(id))));
                Send(querySocket, identity, list);
                return;
            }
            var orderList = Finish(request, new ClientInstructionReportList());
            orderList.Orders.AddRange(instructions.Values.Where(o => (request.Account == 0 || request.Account == o.Account)
                && (o.ClientId == id || o.DispatcherId == id || o.TraderId == id || Dispatchers(o.Account).Contains(id))));
            Send(querySocket, identity, orderList);
        }

        /// <summary>
        /// The dispatchers that the management records give the product of a trade unit
        /// (CsrAccount's ProductID, CsrProduct's Dispatchers); none without records.
        /// </summary>
        private IEnumerable<int> Dispatchers(int account)
        {
            var product = jsonTables.Find("CsrProduct", "ProductID", (string)jsonTables.Find("CsrAccount", "AccountID", account.ToString())?["ProductID"]);
            return (product?["Dispatchers"] as JArray)?.Select(d => (int)d["UserID"]) ?? Enumerable.Empty<int>();
        }

        /// <summary>
        /// To the users named and to the dispatchers of the trade unit's product.
        /// </summary>
        private void Push(IMessage message, int account, params int[] clientIds)
        {
            foreach (int clientId in clientIds.Concat(Dispatchers(account)).Distinct())
            {
                byte[] identity;
                if (tradingIdentities.TryGetValue(clientId, out identity))
                {
                    Send(tradingSocket, identity, message);
                }
            }
        }
    }
}
