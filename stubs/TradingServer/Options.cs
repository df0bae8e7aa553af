// The option side of the trading server stand-in: combining option positions into a strategy or
// splitting one, exercising a combination, and locking or unlocking covered securities. These
// are not checked against the option positions (Futures.cs), so each request is done at once
// (Filled) or rejected.
using com.cytatix.jalratra.common.netcomm.proto;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// A new combination (one sent without an id) gets the order's id as its combination id.
        /// </summary>
        private void CombineOrSplit(byte[] identity, OptionStrategyCombinationSplitOrder request)
        {
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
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
