/*
 * Builds and sends client requests of two kinds. The risk-control requests wrap each read or write
 * of a rule, symbol set, template, type or custom security record in a JsonReqMsg. GetKey supplies
 * the key and the full message name, the request is logged to ManageLogger, and
 * Client.SendJsonRequest sends it under that name. The trading calls pass approvals, orders,
 * cancels, repays and queries to Client.Connection, and most of them first stamp IDs from
 * GetKey(null, true). Most trading wrappers catch any exception, show its message with Toast and
 * log it to TradeLogger instead of rethrowing, while the repay, re-login, freeze and reconnect
 * calls let exceptions reach the caller.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        #region 风控请求
        /// <summary>
        /// 加载风控规则
        /// </summary>
        public static void GetRskRule(string source = "")
        {
            // Query overloads without a filter send an envelope typed on the entity, with a null
            // payload and only Source set, so no condition goes out; the key comes from GetKey
            // with no item, QUYF as the operation and true as its last flag.
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskRule, null, true);
            JsonReqMsg<RskRule> req = new JsonReqMsg<RskRule>(DataOp.QUYF, key.Key, null) { Source = source };
            // The log text is built inside a lambda, so the indented Swifter JSON is produced only
            // when the logger invokes it; every risk request below repeats this log-then-send
            // step.
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            // SendJsonRequest routes on the full message name from GetKey, while the short key
            // travels inside the request itself.
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 加载风控规则
        /// </summary>
        public static void GetRskRule(int customerID, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskRule, null, true);
            // The filtered overload switches the payload type to string and puts a condition in
            // Content; for customerID 42 it sends "[customerID] = 42". The value is a formatted
            // int, so it needs no quoting.
            JsonReqMsg<string> req = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Source = source,Content=$"[customerID] = {customerID}"};
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }


        /// <summary>
        /// 加载风控标的组
        /// </summary>
        public static void GetRskSymbolSet(string source = "")
        {
            // Same query shape as GetRskRule, but here the envelope is typed on a list of
            // RskSymbolSet, while the rule, template and type queries use the single entity type.
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskSymbolSet, null, true);
            JsonReqMsg<List<RskSymbolSet>> req = new JsonReqMsg<List<RskSymbolSet>>(DataOp.QUYF, key.Key, null) { Source = source };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 加载风控标的组
        /// </summary>
        public static void GetRskSymbolSet(int customerID, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskSymbolSet, null, true);
            // Filters by customer in the same way as the rule overload, for example "[customerID]
            // = 7" for customer 7.
            JsonReqMsg<string> req = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Content = $"[customerID] = {customerID}", Source = source };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 加载风控模板
        /// </summary>
        public static void GetRskTemplate(string source = "")
        {
            // Unfiltered template query; the list overload further down narrows the same message
            // by type code.
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskTemplate, null, true);
            JsonReqMsg<RskTemplate> req = new JsonReqMsg<RskTemplate>(DataOp.QUYF, key.Key, null) { Source = source };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 加载风控类型
        /// </summary>
        public static void GetRskType(string source = "")
        {
            // Unfiltered type query; GetRskTypeByEnable uses the same message name with an enabled
            // filter.
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskType, null, true);
            JsonReqMsg<RskType> req = new JsonReqMsg<RskType>(DataOp.QUYF, key.Key, null) { Source = source };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 加载风控模板
        /// </summary>
        public static void GetRskTemplate(List<string> list, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskTemplate, null, true);
            // Each code is wrapped in single quotes with embedded quotes doubled, then the codes
            // are joined with commas. For ["A", "B'C"] the content is "[typeCode] in
            // ('A','B''C')". A null element becomes '' because the null-conditional Replace yields
            // null and concatenation treats it as empty. An empty list yields "[typeCode] in ()",
            // and a null list throws before anything is sent.
            JsonReqMsg<string> req = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Content = $"[typeCode] in ({string.Join(",", list.Select(i => "'" + i?.Replace("'", "''") + "'"))})", Source = source };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 加载风控启用类型
        /// </summary>
        public static void GetRskTypeByEnable(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskType, null, true);
            // Same message name as GetRskType but with the fixed condition "[enabled] = 1", so
            // only rows whose enabled column equals 1 match.
            JsonReqMsg<string> req = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Content = "[enabled] = 1", Source = source };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }


        /// <summary>
        /// 新增或修改自定义风控标的均分
        /// </summary>
        public static void UploadExSecurityCustomSets(EX_SecurityCustomSets item)
        {
            // Write requests pass the item to GetKey and use ADD; this one sets neither
            // OpPrimaryKey nor Source, whereas the other typed writes fill OpPrimaryKey.
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.ExSecurityCustomSet);
            JsonReqMsg<EX_SecurityCustomSets> req = new JsonReqMsg<EX_SecurityCustomSets>(DataOp.ADD, key.Key, item);
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 新增或修改自定义风控标合约规则
        /// </summary>
        public static void UploadExSecurityCustomType(EX_SecurityCustomType item)
        {
            var key = GetKey(item, DataOp.ADD,JsonMsgNames.ExSecurityCustomType);
            // The custom type code goes out as OpPrimaryKey next to the item, and reading it here
            // means item must not be null.
            JsonReqMsg<EX_SecurityCustomType> req = new JsonReqMsg<EX_SecurityCustomType>(DataOp.ADD, key.Key, item) { OpPrimaryKey = item.CustomTypeCode };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 新增
        /// </summary>
        public static void UploadRskRule(RskRule item, string message = null)
        {
            // The optional message is passed to GetKey by name, so a null message reaches GetKey
            // exactly as given.
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.RskRule, message: message);
            // RuleID is turned into text for OpPrimaryKey, so a rule with RuleID 15 is sent with
            // OpPrimaryKey "15".
            JsonReqMsg<RskRule> req = new JsonReqMsg<RskRule>(DataOp.ADD, key.Key, item) { OpPrimaryKey = item.RuleID.ToString() };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// Sends the dictionary as a UPDP on the rule table, not as an ADD of a typed
        /// rule, so what the server changes depends on the dictionary's contents.
        /// </summary>
        public static void UploadRskRule(Dictionary<string,object> dic)
        {
            // The dictionary itself is GetKey's item and no OpPrimaryKey is set, so any
            // identifying field has to be one of the dictionary's entries.
            var key = GetKey(dic, DataOp.UPDP, JsonMsgNames.RskRule);
            JsonReqMsg<Dictionary<string,object>> req = new JsonReqMsg<Dictionary<string,object>>(DataOp.UPDP, key.Key, dic);
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 新增
        /// <para>同时保存多个标的均分</para>
        /// </summary>
        public static void UploadRskSymbolSet(RskSymbolSet item)
        {
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.RskSymbolSet);
            // The symbol set is keyed by its RuleID, not by an ID of its own, which ties
            // OpPrimaryKey to the owning rule.
            JsonReqMsg<RskSymbolSet> req = new JsonReqMsg<RskSymbolSet>(DataOp.ADD, key.Key, item) { OpPrimaryKey = item.RuleID.ToString() };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 修改
        /// </summary>
        public static void UploadRskTemplate(RskTemplate item)
        {
            // This is sent as an ADD even though it is described as an update. The template
            // code is the primary key the server uses to tell the records apart.
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.RskTemplate);
            JsonReqMsg<RskTemplate> req = new JsonReqMsg<RskTemplate>(DataOp.ADD, key.Key, item) { OpPrimaryKey = item.TemplateCode };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        /// <summary>
        /// 新增
        /// </summary>
        public static void UploadRskType(RskType item)
        {
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.RskType);
            JsonReqMsg<RskType> req = new JsonReqMsg<RskType>(DataOp.ADD, key.Key, item) { OpPrimaryKey = item.TypeCode };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.Indent); });
            Client.SendJsonRequest(key.MsgFullName, req);
        }
        #endregion

        /// <summary>
        /// Passes an approval decision for a whole basket, with rejectedMessage as given, including
        /// null. A failure only shows up as a toast and a TradeLogger entry, so the caller cannot
        /// tell from the return whether the approval went out.
        /// </summary>
        public static void ApproveBasketOrder(int tradeUnit, int basketID, TRXApprovalStatus result,
            string rejectedMessage = null)
        {
            try
            {
                Client.Connection.ApproveBasketOrder(tradeUnit, basketID, result, rejectedMessage);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        /// <summary>
        /// Per-order form of ApproveBasketOrder, addressed by trade unit and a long order ID, with
        /// the same catch-toast-log handling.
        /// </summary>
        public static void ApproveOrder(int tradeUnit, long orderId, TRXApprovalStatus result,
            string rejectedMessage = null)
        {
            try
            {
                Client.Connection.ApproveOrder(tradeUnit, orderId, result, rejectedMessage);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static Tuple<int, List<long>> BasketOrders(TRXBasketOrder basketOrder)
        {
            // A new key is narrowed to int, written onto the basket and kept for the return value.
            // Each leg then gets its own ClientOrderID from another GetKey call, so a basket with
            // three legs takes four keys.
            int clientBasketId = (int)GetKey(null, true);
            basketOrder.ClientBasketID = clientBasketId;
            if (basketOrder.Legs != null)
            {
                foreach (var item in basketOrder.Legs)
                {
                    item.ClientOrderID = GetKey(null, true);
                }
            }

            try
            {
                Client.Connection.PlaceBasketOrder(basketOrder);
                // On success the caller gets the basket ID plus the leg IDs listed in the same
                // order as Legs.
                return new Tuple<int, List<long>>(clientBasketId, basketOrder.Legs.Select(i => i.ClientOrderID).ToList());
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
                // Failure is signalled by null rather than by a tuple, so callers must check for
                // null; the IDs already written onto basketOrder stay in place.
                return null;
            }
        }

        public static void CancelBasketOrders(TRXBasketCancelRequest basketCancelRequest)
        {
            try
            {
                Client.Connection.CancelBasketOrder(basketCancelRequest);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void CancelOrder(TRXOrderCancelRequest cancel)
        {
            try
            {
                Client.Connection.CancelOrder(cancel);
                // The ShellLogger entry is written only after CancelOrder returns, so failed
                // cancels appear only as TradeLogger errors; this JSON is built at once with
                // JsonHelper.ToJson, not in a lambda.
                AppLog.ShellLogger.Info("[CancelOrder]-" + JsonHelper.ToJson(cancel));
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void CancelOrders(TRXOrderCancelRequest orderCancelReqInfo)
        {
            try
            {
                // Same connection call as CancelOrder, but without the ShellLogger entry on
                // success.
                Client.Connection.CancelOrder(orderCancelReqInfo);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void CancelPrepaidOrder(TRXStrategyOrderActionRequest orders)
        {
            try
            {
                // The log comes before the call, so the request is recorded even when the cancel
                // throws.
                AppLog.TradeLogger.Info(() => { return "[Client]:[CancelPrepaidOrder]" + JsonHelper.SwifterToJson(orders, Swifter.Json.JsonFormatterOptions.Indent); });
                Client.Connection.CancelStartegyOrder(orders);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void CreditCashRepay(TRXCreditCashRepayRequest repayRequest)
        {
            // The full long key becomes the request ID here, while CreditSecurityRepay narrows its
            // key to int. With no try/catch, exceptions from GetKey or the connection reach the
            // caller.
            repayRequest.RequestID = GetKey(null, true);
            Client.Connection.SendCreditCashRepayRequest(repayRequest);
        }

        public static void CreditSecurityRepay(TRXCreditSecurityRepayRequest repayRequest)
        {
            repayRequest.RequestID = (int)GetKey(null, true);
            Client.Connection.SendCreditSecurityRepayRequest(repayRequest);
        }

        public static void AccountReLoginConnAction(int accountID, int clientID)
        {
            // A new key serves as the operation ID passed with the account and client IDs;
            // FrozenTradeUnit and ReconnectTradeUnit follow the same pattern, and none of the
            // three catches exceptions.
            long orderid = GetKey(null, true);
            Client.Connection.AccountReLoginConnAction(orderid, accountID, clientID);
        }

        public static void FrozenTradeUnit(int accountID)
        {
            long orderid = GetKey(null, true);
            Client.Connection.FrozenTradeUnit(orderid, accountID);
        }

        public static void NormalFutureOrder(TRXSingleOrder tRXSingleOrder)
        {
            // Any ClientOrderID already on the order is overwritten by a new key before logging,
            // so the logged order carries the ID that is then sent.
            tRXSingleOrder.ClientOrderID = GetKey(null, true);
            AppLog.TradeLogger.Info(tRXSingleOrder);
            try
            {
                Client.Connection.PlaceOrder(tRXSingleOrder);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void NormalOptionOrder(TRXSingleOrderEx tRXSingleOrderEx)
        {
            // Same steps as NormalFutureOrder, with the order handed to PlaceOrder as a
            // TRXSingleOrderEx.
            tRXSingleOrderEx.ClientOrderID = GetKey(null, true);
            AppLog.TradeLogger.Info(tRXSingleOrderEx);
            try
            {
                Client.Connection.PlaceOrder(tRXSingleOrderEx);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static Tuple<bool, Exception> NormalOrders(TRXSingleOrder lKXOrderInsertInfo)
        {
            // Unlike NormalFutureOrder, a nonzero ClientOrderID set by the caller is kept, and
            // only 0 is replaced with a new key.
            if (lKXOrderInsertInfo.ClientOrderID == 0)
            {
                lKXOrderInsertInfo.ClientOrderID = GetKey(null, true);
            }
            AppLog.TradeLogger.Info(lKXOrderInsertInfo);
            try
            {
                Client.Connection.PlaceOrder(lKXOrderInsertInfo);
                // Returns (true, null) on success and (false, exception) on failure, so the caller
                // gets the exception as well as the toast.
                return new Tuple<bool, Exception>(true, null);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
                return new Tuple<bool, Exception>(false, e);
            }
        }

        public static bool PlaceColleteralOrder(TRXCollateralInOrOutOrder order)
        {
            try
            {
                // The ID is assigned inside the try, so an exception from GetKey is also caught
                // and reported as false; the Info log runs only after a send that did not throw.
                order.ClientOrderID = GetKey(null, true);
                Client.Connection.PlaceColleteralOrder(order);
                AppLog.TradeLogger.Info(() => { return "[PlaceColleteralOrder]:" + JsonHelper.SwifterToJson(order, Swifter.Json.JsonFormatterOptions.Indent); });
            }
            catch (Exception e)
            {
                AppLog.TradeLogger.Error(e);
                Toast.Show(e.Message);
                return false;
            }
            return true;
        }

        public static void PlaceCoveredSecuritiesTransferInstrument(TRXCoveredSecuritiesTransferOrder request)
        {
            try
            {
                // No client ID is assigned: the request goes out as the caller built it, and the
                // log entry follows the call.
                Client.Connection.PlaceCoveredSecuritiesTransferInstrument(request);
                AppLog.TradeLogger.Info(() => { return "[Client][PlaceCoveredSecuritiesTransferInstrument]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.Indent); });
            }
            catch (Exception e)
            {
                AppLog.TradeLogger.Error(e);
                Toast.Show(e.Message);
            }
        }

        public static bool PlaceExtraOrder(TRXSingleOrderEx request)
        {
            try
            {
                // Same shape as PlaceColleteralOrder: a new ClientOrderID, the send, an Info log,
                // and false on any exception.
                request.ClientOrderID = GetKey(null, true);
                Client.Connection.PlaceExtraOrder(request);
                AppLog.TradeLogger.Info(() => { return "[Client][PlaceExtraOrder]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.Indent); });
            }
            catch (Exception e)
            {
                AppLog.TradeLogger.Error(e);
                Toast.Show(e.Message);
                return false;
            }
            return true;
        }

        public static void PlaceInstructionBasketOrder(TRXInstructionBasket basket)
        {
            try
            {
                AppLog.TradeLogger.Info(() => { return "[Client]:[PlaceInstructionBasketOrder]" + JsonHelper.SwifterToJson(basket, Swifter.Json.JsonFormatterOptions.Indent); });
                // The basket gets one key, and each leg copies it as ClientBasketID and then gets
                // its own ClientInstructionID, so every leg points back to the same basket. A null
                // Legs makes the foreach throw, and that exception ends in the catch below.
                basket.ClientBasketID = GetKey(null, true);
                foreach (var item in basket.Legs)
                {
                    item.ClientBasketID = basket.ClientBasketID;
                    item.ClientInstructionID = GetKey(null, true);
                }
                Client.Connection.PlaceInstructionBasketOrder(basket);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void PlaceInstructioneOrder(TRXInstructionOrder order)
        {
            try
            {
                // The instruction ID is set before the log call, so the logged JSON includes it.
                order.ClientInstructionID = GetKey(null, true);
                AppLog.TradeLogger.Info(() => { return "[Client]:[PlaceInstructioneOrder]" + JsonHelper.SwifterToJson(order, Swifter.Json.JsonFormatterOptions.Indent); });
                Client.Connection.PlaceInstructioneOrder(order);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static bool PlaceOptionCombinationExerciseOrder(TRXOptionCombinationExerciseOrder request)
        {
            try
            {
                // Sent as built, with no client ID assigned; any exception is logged and toasted,
                // and the method returns false.
                Client.Connection.PlaceOptionCombinationExerciseOrder(request);
                AppLog.TradeLogger.Info(() => { return "[Client][PlaceOptionCombinationExerciseOrder]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.Indent); });
            }
            catch (Exception e)
            {
                AppLog.TradeLogger.Error(e);
                Toast.Show(e.Message);
                return false;
            }
            return true;
        }

        public static bool PlaceOptionStrategyCombinationSplitOrder(TRXOptionStrategyCombinationSplitOrder request)
        {
            try
            {
                // Same pattern as PlaceOptionCombinationExerciseOrder, applied to the split
                // request.
                Client.Connection.PlaceOptionStrategyCombinationSplitOrder(request);
                AppLog.TradeLogger.Info(() => { return "[Client][PlaceOptionStrategyCombinationSplitOrder]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.Indent); });
            }
            catch (Exception e)
            {
                AppLog.TradeLogger.Error(e);
                Toast.Show(e.Message);
                return false;
            }
            return true;
        }

        public static void PrepaidOrder(List<TRXStrategyOrder> orders)
        {
            try
            {
                // The whole list is logged and then sent in one PlaceStrategyOrder call, and an
                // empty list is passed on unchanged.
                AppLog.TradeLogger.Info(() => { return "[Client]:[PrepaidOrder]" + JsonHelper.SwifterToJson(orders, Swifter.Json.JsonFormatterOptions.Indent); });
                Client.Connection.PlaceStrategyOrder(orders);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void QueryT0Strategy()
        {
            try
            {
                long requestID=GetKey(null,true);
                AppLog.TradeLogger.Info(() => { return "[Client]:[TRXStrategyInstructionQueryRequest]" + JsonHelper.SwifterToJson(requestID, Swifter.Json.JsonFormatterOptions.Indent); });
                TRXStrategyInstructionQueryRequest request = new TRXStrategyInstructionQueryRequest
                {
                    RequestID = GetKey(null, true)
                };
                // The request object sets only RequestID before it is sent.
                Client.Connection.QueryStrategyInstruction(request);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void QueryT0StrategyTemplate()
        {
            try
            {
                long requestID = GetKey(null, true);
                AppLog.TradeLogger.Info(() => { return "[Client]:[TRXStrategyTemplateQueryRequest]" + JsonHelper.SwifterToJson(requestID, Swifter.Json.JsonFormatterOptions.Indent); });
                TRXStrategyTemplateQueryRequest request = new TRXStrategyTemplateQueryRequest
                {
                    RequestID = CreateKey()
                };
                // The template query sets only RequestID, taken from CreateKey rather than GetKey.
                Client.Connection.QueryStrategyTemplate(request);
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
            }
        }

        public static void ReconnectTradeUnit(int accountID)
        {
            long orderid = GetKey(null, true);
            Client.Connection.ReconnectTradeUnit(orderid, accountID);
        }
    }
}
