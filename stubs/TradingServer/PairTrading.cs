// The pair-trading side of the trading server stand-in: pair-trading strategies (two legs, kept
// under the primary leg's trade unit) are added, changed, started, suspended, stopped and removed,
// queried, and pushed on each change. Their trading itself is not simulated.
using com.cytatix.jalratra.common.netcomm.proto;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        private readonly Dictionary<long, PairTradingStrategy> pairStrategies = new Dictionary<long, PairTradingStrategy>();
        private long lastPairStrategyId;

        /// <summary>
        /// The trade unit of a strategy: its primary leg's; 0 without one.
        /// </summary>
        private static int PairAccount(PairTradingStrategy strategy)
        {
            return strategy?.StrategyParameters?.PrimaryLeg?.Account ?? 0;
        }

        /// <summary>
        /// Inserts (with a new id, suspended until it is started), updates (keeping its status) or
        /// deletes (removes) a strategy.
        /// </summary>
        private void PairTradingOperation(byte[] identity, PairTradingOperationRequest request)
        {
            var strategy = request.Strategy ?? new PairTradingStrategy();
            PairTradingStrategy kept;
            pairStrategies.TryGetValue(strategy.StrategyId, out kept);
            string text = Refusal(request.SessionToken, request.ClientId, PairAccount(strategy));
            if (text == null && request.Operation == StrategyOperationType.StrategyInsertOperation)
            {
                strategy.StrategyId = ++lastPairStrategyId;
                strategy.StrategyStatus = new PairTradingStrategyStatus { Status = StrategyStatusType.StrategyStatusSuspended };
                pairStrategies.Add(strategy.StrategyId, strategy);
            }
            else if (text == null && (kept == null || PairAccount(kept) != PairAccount(strategy)))
            {
                text = "Unknown strategy.";
            }
            else if (text == null && request.Operation == StrategyOperationType.StrategyUpdateOperation)
            {
                strategy.StrategyStatus = kept.StrategyStatus;
                pairStrategies[strategy.StrategyId] = strategy;
            }
            else if (text == null && request.Operation == StrategyOperationType.StrategyDeleteAction)
            {
                strategy = kept;
                strategy.StrategyStatus.Status = StrategyStatusType.StrategyStatusRemoved;
                pairStrategies.Remove(strategy.StrategyId);
            }
            else if (text == null)
            {
                text = "Unknown operation.";
            }
            AnswerPairTrading(identity, request.SessionToken, request.ClientId, request.RequestId, strategy, text);
        }

        /// <summary>
        /// Starts (resumes) a suspended strategy, suspends a running one, stops or completes a
        /// suspended or running one, removes any; an action on a strategy that is unknown or not in
        /// the state the action needs is refused.
        /// </summary>
        private void PairTradingAction(byte[] identity, PairTradingActionRequest request)
        {
            var strategy = request.Strategy ?? new PairTradingStrategy();
            PairTradingStrategy kept;
            pairStrategies.TryGetValue(strategy.StrategyId, out kept);
            string text = Refusal(request.SessionToken, request.ClientId, PairAccount(strategy));
            var status = StrategyStatusType.UnknownStrategyStatusType;
            if (text == null && (kept == null || PairAccount(kept) != PairAccount(strategy)))
            {
                text = "Unknown strategy.";
            }
            else if (text == null)
            {
                var current = kept.StrategyStatus.Status;
                // Unlike a strategy instruction, a pair strategy is removed from any status.
                status = request.Action == StrategyActionType.StrategyRemoveAction ? StrategyStatusType.StrategyStatusRemoved : NextStatus(current, request.Action);
                if (status == StrategyStatusType.UnknownStrategyStatusType)
                {
                    text = string.Format("Strategy is {0}.", current);
                }
            }
            if (text == null)
            {
                strategy = kept;
                strategy.StrategyStatus.Status = status;
                if (status == StrategyStatusType.StrategyStatusRemoved)
                {
                    pairStrategies.Remove(strategy.StrategyId);
                }
            }
            AnswerPairTrading(identity, request.SessionToken, request.ClientId, request.RequestId, strategy, text);
        }

        /// <summary>
        /// The answer carries the strategy, or for a refusal a copy of it rejected with the reason;
        /// a change is pushed to the other logged-in users of the strategy's trade unit as well.
        /// </summary>
        private void AnswerPairTrading(byte[] identity, int sessionToken, int clientId, long requestId, PairTradingStrategy strategy, string text)
        {
            if (text != null)
            {
                strategy = strategy.Clone();
                strategy.StrategyStatus = new PairTradingStrategyStatus { Status = StrategyStatusType.StrategyStatusRejected, ErrorMessage = text };
            }
            Send(tradingSocket, identity, new PairTradingStrategyResponse { SessionToken = sessionToken, ClientId = clientId, RequestId = requestId, Strategy = strategy });
            if (text != null)
            {
                return;
            }
            foreach (int other in sessions.Values.Where(u => u.ClientId != clientId && u.TradeUnits.Contains(PairAccount(strategy))).Select(u => u.ClientId).Distinct())
            {
                byte[] otherIdentity;
                if (tradingIdentities.TryGetValue(other, out otherIdentity))
                {
                    Send(tradingSocket, otherIdentity, strategy);
                }
            }
        }

        private void QueryPairTradingStrategy(byte[] identity, QueryPairTradingStrategyRequest request)
        {
            var list = Finish(request, new PairTradingStrategyList());
            var accounts = Accounts(request.SessionToken, request.ClientId, 0);
            list.Reports.AddRange(pairStrategies.Values.Where(s => accounts.Contains(PairAccount(s))
                && (request.StrategyId == 0 || request.StrategyId == s.StrategyId)
                && (request.ServerId.Length == 0 || request.ServerId == s.ServerId)));
            Send(querySocket, identity, list);
        }
    }
}
