/*
 * Static entry points that pass strategy, algo, basket, ETF and account requests from the UI to
 * Client.Connection. Most methods follow one shape: they stamp a fresh id from GetKey(null, true)
 * onto the request, log it, forward it, and catch any exception. On an exception they show the
 * message in a toast and log it without rethrowing, so callers get no failure signal. The
 * pair-trading methods first copy the TRX request into the connection's own request type, while
 * the others pass the caller's object straight through. SendForceRefreshRequest instead reports
 * failure by returning false, and SimpleBasketOrders rethrows.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        /// <summary>
        /// 查询配对交易策略
        /// </summary>
        public static void QueryPairTradingStrategy(TRXQueryPairTradingStrategyRequest request)
        {
            try
            {
                // The new id is written back onto the caller's request object, so the caller can
                // still read it after the call. The outgoing request below copies it from there.
                request.RequestId = GetKey(null, true);
                Utility.AppLog.TradeLogger.Info(() => $"[Client]:[QueryPairTradingStrategy]{request.RequestId}");
                Client.Connection.QueryPairTradingStrategy(new QueryPairTradingStrategyRequest
                {
                    RequestId = request.RequestId,
                    ServerId = request.ServerId ?? string.Empty,
                    StrategyId = request.StrategyId
                });
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        public static void ResumeAlgoOrder(TRXAlgoOrderResumeRequest request)
        {
            try
            {
                // No id is assigned or logged here, so whatever RequestId the caller set is what
                // gets sent.
                Client.Connection.ResumeAlgoOrder(request);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        /// <summary>
        /// Unlike the void senders, this returns false when sending throws, after the error is
        /// logged and toasted, and true otherwise. True only means the call did not throw, not that
        /// the refresh was carried out.
        /// </summary>
        public static bool SendForceRefreshRequest(TRXForceRefreshQueryType refreshType, int account)
        {
            try
            {
                long requestID = GetKey(null, true);
                // The fourth argument is always passed as an empty string.
                Client.Connection.SendForceRefreshRequest(refreshType, requestID, account, string.Empty);
                Utility.AppLog.TradeLogger.Info(() => $"[SendForceRefreshRequest]:requestID {requestID}");
            }
            catch (System.Exception e)
            {
                Utility.AppLog.TradeLogger.Error(e);
                Toast.Show(e.Message);
                return false;
            }
            return true;
        }
        public static void SendInstrustBasketAction(TRXInstructionActionRequest request)
        {
            try
            {
                // The whole request is logged as JSON and forwarded unchanged, with no id
                // assigned. SendInstrustOrderAction below differs only in its log tag and
                // connection method.
                Utility.AppLog.TradeLogger.Info(() => "[Client]:[SendInstrustBasketAction]" + Utility.JsonHelper.SwifterToJson(request));
                Client.Connection.SendInstrustBasketAction(request);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        public static void SendInstrustOrderAction(TRXInstructionActionRequest request)
        {
            try
            {
                Utility.AppLog.TradeLogger.Info(() => "[Client]:[SendInstrustOrderAction]" + Utility.JsonHelper.SwifterToJson(request));
                Client.Connection.SendInstrustOrderAction(request);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        /// <summary>
        /// 配对交易策略的启动、暂停、停止、删除
        /// </summary>
        public static void SendPairTradingAction(TRXPairTradingActionRequest request)
        {
            try
            {
                request.RequestId = GetKey(null, true);
                Utility.AppLog.TradeLogger.Info(() => "[Client]:[SendPairTradingAction]" + Utility.JsonHelper.SwifterToJson(request));
                // Action goes through Utils.Convert and Strategy through its Convert extension. An
                // exception from either conversion lands in the catch below and reaches the user
                // only as a toast.
                Client.Connection.SendPairTradingAction(new PairTradingActionRequest
                {
                    RequestId = request.RequestId,
                    Action = Utils.Convert(request.Action),
                    Strategy = request.Strategy.Convert()
                });
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        /// <summary>
        /// 配对交易策略的增加、修改
        /// </summary>
        public static void SendPairTradingOperation(TRXPairTradingOperationRequest request)
        {
            try
            {
                request.RequestId = GetKey(null, true);
                Utility.AppLog.TradeLogger.Info(() => "[Client]:[SendPairTradingOperation]" + Utility.JsonHelper.SwifterToJson(request));
                // This uses the same mapping as SendPairTradingAction, but with Operation (add or
                // modify) in place of Action.
                Client.Connection.SendPairTradingOperation(new PairTradingOperationRequest
                {
                    RequestId = request.RequestId,
                    Operation = Utils.Convert(request.Operation),
                    Strategy = request.Strategy.Convert()
                });
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        //ETF下单

        public static void SHETFOrder(TRXSingleOrder order)
        {
            // The id is taken outside the try block, so an exception from GetKey reaches the
            // caller instead of a toast. The same holds in T0StrategyOrder, TransferUnderlyingCash
            // and UnFrozenTradeUnit.
            long requestID = GetKey(null, true);
            // The fresh id overwrites any ClientOrderID the caller had already set on the order.
            order.ClientOrderID = requestID;
            try
            {
                Client.Connection.PlaceOrder(order);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        public static void SimpleBasketOrders(TRXBasketOrder basketOrder)
        {
            try
            {
                Client.Connection.PlaceBasketOrder(basketOrder);
            }
            catch (System.Exception e)
            {
                Utility.AppLog.TradeLogger.Error(e);
                // Only this sender rethrows after logging, and it shows no toast, so the caller
                // must handle and report the failure itself.
                throw;
            }
        }

        public static void SuspendAlgoOrder(TRXAlgoOrderSuspendRequest request)
        {
            try
            {
                Client.Connection.SuspendAlgoOrder(request);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        public static void T0SendStrategyInstructionAction(TRXStrategyInstructionActionRequest request)
        {
            try
            {
                // The request is forwarded unchanged, with no id assigned and nothing logged on
                // success.
                Client.Connection.SendStrategyInstructionAction(request);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        /// <summary>
        /// T0的请求策略模板请求
        /// </summary>
        public static void T0SendStrategyTemplateRequest(TRXStrategyTemplateRequest request)
        {
            try
            {
                // This request type names the field RequestID, whereas the pair-trading requests
                // use RequestId.
                request.RequestID = GetKey(null, true);
                Utility.AppLog.TradeLogger.Info(() => $"[Client]:[SendStrategyTemplateRequest]{request.RequestID}");
                Client.Connection.SendStrategyTemplateRequest(request);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        public static void T0StrategyOrder(TRXStrategyInstruction strategyInstruction)
        {
            strategyInstruction.RequestID = GetKey(null, true);
            try
            {
                Utility.AppLog.TradeLogger.Info(() => "[Client]:[PlaceStrategyIntruction]" + Utility.JsonHelper.SwifterToJson(strategyInstruction));
                Client.Connection.PlaceStrategyIntruction(strategyInstruction);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }

        public static void TransferUnderlyingCash(TRXTransferUnderlyingCash order)
        {
            order.RequestID = GetKey(null, true);
            try
            {
                // Cash transfers log to ManageLogger, both here and in the catch, instead of
                // TradeLogger like the other senders.
                Utility.AppLog.ManageLogger.Info(() => "[Client]:[TRXTransferUnderlyingCash]" + Utility.JsonHelper.SwifterToJson(order));
                Client.Connection.TransferUnderlyingCash(order);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.ManageLogger.Error(e);
            }
        }

        public static void UnFrozenTradeUnit(int accountID)
        {
            // The account id is passed alongside a fresh key rather than inside a request object,
            // and only the key is logged.
            var key = GetKey(null, true);

            try
            {
                Utility.AppLog.TradeLogger.Info(() => "[Client]:[UnFrozenTradeUnit]" + Utility.JsonHelper.SwifterToJson(key));
                Client.Connection.UnFrozenTradeUnit(key, accountID);
            }
            catch (System.Exception e)
            {
                Toast.Show(e.Message);
                Utility.AppLog.TradeLogger.Error(e);
            }
        }
    }
}
