// The option side of the trading server stand-in: combining option positions into a strategy or
// splitting one (the combinations made are kept), exercising a combination, and locking or
// unlocking covered securities. These are not checked against the option positions (Futures.cs),
// so each request is done at once (Filled) or rejected.
using com.cytatix.jalratra.common.netcomm.proto;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        private readonly List<OptionCombinationPosition> combinations = new List<OptionCombinationPosition>();

        /// <summary>
        /// A new combination (one sent without an id) gets the order's id as its combination id;
        /// a split takes its quantity from the combination named. The combination as it now stands
        /// follows the report.
        /// </summary>
        private void CombineOrSplit(byte[] identity, OptionStrategyCombinationSplitOrder request)
        {
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            var combination = combinations.FirstOrDefault(c => c.Account == request.Account && c.CombStrategyId == request.StrategyCombId);
            if (text == null && request.StrategyCombId.Length > 0 && (combination == null || combination.AvailableQty < request.Quantity))
            {
                text = "Unknown combination or not enough of it.";
            }
            var report = new OptionStrategyCombinationSplitReport
            {
                ClientId = request.ClientId,
                ClOrdId = request.ClOrdId,
                OrderId = ++lastOrderId,
                Account = request.Account,
                Side = request.Side,
                Quantity = request.Quantity,
                Leg1Symbol = request.Leg1Symbol,
                Leg1Type = request.Leg1Type,
                Leg2Symbol = request.Leg2Symbol,
                Leg2Type = request.Leg2Type,
                ExDestination = request.ExDestination,
                StrategyType = request.StrategyType,
                StrategyCombId = request.StrategyCombId,
                Status = text == null ? OrdStatus.Filled : OrdStatus.Rejected,
                ErrorMsg = text ?? "",
                TransactTime = Now(),
                TradingDay = TradingDay()
            };
            if (request.StrategyCombId.Length == 0)
            {
                report.StrategyCombId = report.OrderId.ToString();
            }
            Send(tradingSocket, identity, report);
            if (text != null)
            {
                return;
            }
            if (combination == null)
            {
                combination = new OptionCombinationPosition
                {
                    Account = request.Account,
                    Destination = request.ExDestination,
                    CombStrategyId = report.StrategyCombId,
                    CombStrategyCode = request.StrategyType,
                    Leg1Symbol = request.Leg1Symbol,
                    Leg1PositionType = request.Leg1Type,
                    Leg2Symbol = request.Leg2Symbol,
                    Leg2PositionType = request.Leg2Type
                };
                combinations.Add(combination);
            }
            long qty = request.StrategyCombId.Length == 0 ? request.Quantity : -request.Quantity;
            combination.InitialQty += System.Math.Max(qty, 0);
            combination.AvailableQty += qty;
            combination.Leg1PositonQty = combination.AvailableQty;
            combination.Leg2PositonQty = combination.Leg2Symbol.Length > 0 ? combination.AvailableQty : 0;
            Send(tradingSocket, identity, combination);
        }

        /// <summary>
        /// The combinations the asked trade units hold.
        /// </summary>
        private void QueryOptionCombinationPosition(byte[] identity, QueryOptionCombinationPositionRequest request)
        {
            var list = Finish(request, new OptionCombinationPositionList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account);
            list.Messages.AddRange(combinations.Where(c => c.AvailableQty > 0 && accounts.Contains(c.Account)));
            Send(querySocket, identity, list);
        }

        private void ExerciseCombination(byte[] identity, OptionCombinationExerciseOrder request)
        {
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            Send(tradingSocket, identity, new OptionCombinationExerciseReport
            {
                ClientId = request.ClientId,
                ClOrdId = request.ClOrdId,
                OrderId = ++lastOrderId,
                Account = request.Account,
                Side = request.Side,
                ExDestination = request.ExDestination,
                Quantity = request.Quantity,
                Leg1Symbol = request.Leg1Symbol,
                Leg2Symbol = request.Leg2Symbol,
                Status = text == null ? OrdStatus.Filled : OrdStatus.Rejected,
                ErrorMsg = text ?? "",
                TransactTime = Now(),
                TradingDay = TradingDay()
            });
        }

        private void TransferCoveredSecurities(byte[] identity, CoveredSecuritiesTransferInstrument request)
        {
            string text = Refusal(request.SessionToken, request.ClientId, request.OptionAccount);
            Send(tradingSocket, identity, new CoveredSecuritiesFrozenReport
            {
                OptionAccount = request.OptionAccount,
                CommonStockAccount = request.CommonStockAccount,
                ClOrdId = request.ClOrdId,
                OrderId = ++lastOrderId,
                ClientId = request.ClientId,
                Side = request.Side,
                Symbol = request.Symbol,
                Quantity = request.Quantity,
                Destination = request.Destination,
                TransactTime = Now(),
                Text = text ?? "",
                Status = text == null ? OrdStatus.Filled : OrdStatus.Rejected,
                TradingDay = TradingDay()
            });
        }
    }
}
