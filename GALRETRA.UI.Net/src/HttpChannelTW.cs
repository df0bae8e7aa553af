/*
 * Static request senders on the partial HttpChannel class, in two groups. Each query method gets a
 * request ID from GetKey and passes it to a Client.Connection call with its arguments. It also
 * logs the request as beautified JSON. If anything throws, it logs the exception and shows its
 * message in a Toast. The methods in the risk-control region build a JsonReqMsg from the Key and
 * MsgFullName that GetKey returns and send it with Client.SendJsonRequest: ADD and ADDALL carry
 * the objects, DEL carries a bracketed filter string whose text literals pass through
 * EscapeSqlLiteral, and QUYF may carry a customer filter and a Source. The region's methods have
 * no try/catch, so their exceptions reach the caller.
 */
using GALRETRA.UI.CSS;
using System;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Structs;
using Swifter.Json;
using com.galretra.api.impl;
using System.Collections.Generic;
using com.cytatix.jalratra.common.netcomm.proto;
using System.Windows;

namespace GALRETRA.UI.Net
{
    /// <summary>
    /// 台灣客戶端請求
    /// </summary>
    public partial class HttpChannel
    {

        /// <summary>
        /// 查询两个市场的账户现金平衡任务数据
        /// </summary>
        /// <param name="account"></param>
        public static void TwoMarketAccountCashBalanceInstrument(int account, double diffShreshold, int interval,
             CashBalanceTaskActionType actionType, SelfPeerSystemType selfPeerSystemType, double minAmount)
        {

            // Building the window, getting the ID, sending and logging all sit in one try block.
            // The method returns nothing, so a failure shows up only as the logged error and the
            // Toast.
            try
            {
                //生成key
                string QueryStr = "TwoMarketAccountCashBalanceInstrument";
                DateTime dtStart = DateTime.Now;
                // The window is fixed at today's 09:15:00 to 15:30:00 local time, whatever the
                // current time is. The two DateTime values are built from separate DateTime.Now
                // reads.
                DateTime startTime = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 09, 15, 00);
                // Formatting with "yyyyMMddHHmmssfff" and parsing gives a 17-digit number. For
                // 09:15:00.000 the digits after the date are 091500000. Seventeen digits fit
                // easily in a long.
                long tmpstartTime = long.Parse(startTime.ToString("yyyyMMddHHmmssfff"));
                DateTime dtend = DateTime.Now;
                DateTime endTime = new DateTime(dtend.Year, dtend.Month, dtend.Day, 15, 30, 00);
                long tmpendTime = long.Parse(endTime.ToString("yyyyMMddHHmmssfff"));
                // The same requestID goes to the server and into the log entry, which ties the two
                // together.
                long requestID = GetKey(methodName: QueryStr);

                // The send comes before the log line, so a send that throws leaves only the error
                // entry and no Info entry.
                Client.Connection.TwoMarketAccountCashBalanceInstrument(requestID, account, tmpstartTime, tmpendTime, diffShreshold, interval,
                                                                             actionType, selfPeerSystemType,minAmount);
                // The logged object lists the caller's arguments and the ID but not the computed
                // start and end times that were sent.
                string msg = "[Client][TwoMarketAccountCashBalanceInstrument]:" + JsonHelper.SwifterToJson(new
                {
                    RequestID = requestID,
                    account = account,
                    diffShreshold = diffShreshold,
                    interval = interval,
                    actionType = actionType,
                    selfPeerSystemType = selfPeerSystemType,
                    minAmount = minAmount
                }, JsonFormatterOptions.Beautify);
                // Here msg is serialized before the logger call. The other methods serialize
                // inside the lambda.
                AppLog.ManageLogger.Info(() => msg);
            }

            catch (Exception ex)
            {
                // The error is logged first, then the message is shown to the user. The same order
                // is used in the methods above QueryStrategy.
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        /// <summary>
        /// 查询两市账户现金平衡任务数据
        /// </summary>
        public static void QueryTwoMarketAccountCashBalanceTaskRequest(int account)
        {
            try
            {
                // The method name given to GetKey differs from the name used for the ID in the
                // method above, since each query asks for its own key.
                long requestID = GetKey(methodName: "QueryTwoMarketAccountCashBalanceTaskRequest");
                Client.Connection.QueryTwoMarketAccountCashBalanceTaskRequest(requestID, account);

                AppLog.ManageLogger.Info(() => "[Client][QueryTwoMarketAccountCashBalanceTaskRequest]:" + JsonHelper.SwifterToJson(new
                {
                    requestID = requestID,
                    account = account,
                }, JsonFormatterOptions.Beautify));
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        /// <summary>
        /// 查询出入金现金表
        /// </summary>
        /// <param name="accountID"></param>
        /// <returns></returns>
        public static bool QueryTransferCashRecord(int accountID,int customerID)
        {
            try
            {
                // The key is requested under "QueryTransferCashRecord" while the connection call
                // is QueryNonTradeableCashRecord. Any lookup by method name must use the former.
                long requestID = GetKey(methodName: "QueryTransferCashRecord");

                //加入客户号
                Client.Connection.QueryNonTradeableCashRecord(requestID, accountID, customerID);

                // Only requestID and accountID are logged. customerID is sent but does not appear
                // in this entry.
                AppLog.ManageLogger.Info(() => "[Client][QueryTransferCashRecord]:" + JsonHelper.SwifterToJson(new
                {
                    requestID = requestID,
                    accountID = accountID,
                }, JsonFormatterOptions.Beautify));
                // True only means the request was handed to the connection without an exception,
                // not that a reply arrived.
                return true;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 查询入金额度账户
        /// </summary>
        /// <param name="accountID"></param>
        /// <returns></returns>
        public static bool QueryUnderlyingAccountCash(int accountID)
        {
            try
            {
                // The account goes into the request's TradeUnit field. The ID is generated inside
                // the initializer, so GetKey runs before the object exists.
                TRXUnderlyingAccountCashQueryRequest request = new TRXUnderlyingAccountCashQueryRequest()
                {
                    TradeUnit = accountID,
                    RequestID = GetKey(methodName: "QueryUnderlyingAccountCash"),
                };
                Client.Connection.QueryUnderlyingAccountCash(request);

                // The whole request object is serialized for the log after the send succeeds.
                AppLog.ManageLogger.Info(() => "[Client][QueryUnderlyingAccountCash]:" + JsonHelper.SwifterToJson(request, JsonFormatterOptions.Beautify));
                return true;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 查询未完成指令
        /// </summary>
        /// <returns></returns>
        public static bool QueryUnfinishedOrder(int companyID = 0, int AccountID = 0, TRXBusinessType businessType = TRXBusinessType.UnknownBusinessType)
        {
            try
            {
                // With the defaults, TradeUnit is 0 and BusinessType is UnknownBusinessType, and
                // companyID 0 is passed as a separate argument beside the request. These values
                // are sent as they are and never checked here.
                TRXUnfinishedOrderQueryRequest request = new TRXUnfinishedOrderQueryRequest()
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryUnfinishedOrder"),
                    BusinessType = businessType
                };
                Client.Connection.QueryUnfinishedOrder(request, companyID);

                // This query and those after it write to TradeLogger instead of ManageLogger.
                AppLog.TradeLogger.Info(() => "[Client][QueryUnfinishedOrder]:" + JsonHelper.SwifterToJson(request, JsonFormatterOptions.Beautify));
                return true;
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 查询策略指令
        /// </summary>
        public static void QueryStrategy()
        {
            try
            {
                TRXStrategyInstructionQueryRequest request = new TRXStrategyInstructionQueryRequest()
                {
                    RequestID = GetKey(methodName: "QueryStrategy")
                };
                // Unlike the earlier methods, the log is written before the send, and only the
                // RequestID is serialized. If the send throws, the log still shows a request that
                // never went out.
                AppLog.TradeLogger.Info(() => "[Client]:[TRXStrategyInstructionQueryRequest]" + JsonHelper.SwifterToJson(request.RequestID, JsonFormatterOptions.Beautify));

                Client.Connection.QueryStrategyInstruction(request);
            }
            catch (Exception ex)
            {
                Toast.Show(ex.Message);
                AppLog.TradeLogger.Error(ex);
            }
        }
        /// <summary>
        /// 查询最新NAV
        /// </summary>
        /// <returns></returns>
        public static long QueryRealNavRequestOrBuilder(int productID, int customerID)
        {
            // requestID is declared outside the try so the success path can return it. The catch
            // path returns 0 instead.
            long requestID;
            try
            {
                requestID = GetKey(methodName: "QueryRealNavRequestOrBuilder");
                AppLog.TradeLogger.Info(() => string.Format("[Client]:[QueryRealNavRequestOrBuilder]requestID={0},productID={1},customerID={2}", requestID, productID, customerID));
                Client.Connection.QueryRealNavRequestOrBuilder(requestID, productID, customerID);
                // The ID is returned so the caller can hold on to it after the request has gone
                // out.
                return requestID;
            }
            catch (Exception ex)
            {
                Toast.Show(ex.Message);
                AppLog.TradeLogger.Error(ex);
                // A return of 0 marks failure. The caller sees it together with the Toast.
                return 0;
            }
        }

        /// <summary>
        /// 查询期货账户资产
        /// </summary>
        /// <returns></returns>
        public static long QueryFutureAsset(int account, int customerID)
        {
            long requestID;
            try
            {
                // The same pattern as the NAV query: log with all arguments, send, then return the
                // ID, or 0 after a Toast on failure.
                requestID = GetKey(methodName: "QueryFutureAsset");
                AppLog.TradeLogger.Info(() => string.Format("[Client]:[QueryFutureAsset]requestID={0},account={1},customerID={2}", requestID, account, customerID));
                Client.Connection.QueryFutureAsset(requestID, account, customerID);
                return requestID;
            }
            catch (Exception ex)
            {
                Toast.Show(ex.Message);
                AppLog.TradeLogger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// 查询审批流日志
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="customerID"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static long QueryOrderApprovalLog(int accountID, int customerID, DateTime beginTime, DateTime endTime)
        {
            long requestID;
            try
            {
                requestID = GetKey(methodName: "QueryOrderApprovalLog");
                AppLog.TradeLogger.Info(() => string.Format("[Client]:[QueryOrderApprovalLog]requestID={0},accountID={1},customerID={2},beginTime={3},endTime={4}",
                        requestID, accountID, customerID, beginTime, endTime));
                // The last argument is true only when beginTime's calendar date is before today's;
                // the time of day is ignored. A beginTime at 10:00 yesterday gives true, and 08:00
                // today gives false.
                Client.Connection.QueryOrderApprovalLog(requestID, accountID, customerID, beginTime, endTime, beginTime.Date < DateTime.Now.Date);
                return requestID;
            }
            catch (Exception ex)
            {
                Toast.Show(ex.Message);
                AppLog.TradeLogger.Error(ex);
                return 0;
            }
        }

        #region 风控设置
        public static void AddExSecurityCustomSets(EX_SecurityCustomSets item)
        {
            // SyncTime is stamped before GetKey and the message are built, so the sent and logged
            // object carries the new value.
            item.SyncTime = DateTime.Now;
            // GetKey returns a pair: Key goes into the message, and MsgFullName is both the send
            // target and the log label.
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.ExSecurityCustomSet);
            JsonReqMsg<EX_SecurityCustomSets> msg = new JsonReqMsg<EX_SecurityCustomSets>(DataOp.ADD, key.Key, item);
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            // Nothing here catches an exception, so a failure in GetKey, logging or the send
            // reaches the caller.
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void AddExSecurityCustomSetsList(List<EX_SecurityCustomSets> items)
        {
            // Each element reads DateTime.Now on its own, so the stamps in one batch can differ
            // slightly.
            items.ForEach(x =>
            {
                x.SyncTime = DateTime.Now;
            });
            // One ADDALL message carries the whole list. An empty list is still sent.
            var key = GetKey(items, DataOp.ADDALL, JsonMsgNames.ExSecurityCustomSet);
            JsonReqMsg<List<EX_SecurityCustomSets>> msg = new JsonReqMsg<List<EX_SecurityCustomSets>>(DataOp.ADDALL, key.Key, items);
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void AddExSecurityCustomType(EX_SecurityCustomType item)
        {
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.ExSecurityCustomType);
            JsonReqMsg<EX_SecurityCustomType> msg = new JsonReqMsg<EX_SecurityCustomType>(DataOp.ADD, key.Key, item);
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void AddRskRule(RskRule item)
        {
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.RskRule);
            JsonReqMsg<RskRule> msg = new JsonReqMsg<RskRule>(DataOp.ADD, key.Key, item);
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        /// <summary>
        /// The list overload sends one ADDALL message, and the single-item overload below sends ADD
        /// under the same message name.
        /// </summary>
        public static void AddRskSymbolSet(List<RskSymbolSet> item)
        {
            var key = GetKey(item, DataOp.ADDALL, JsonMsgNames.RskSymbolSet);
            JsonReqMsg<List<RskSymbolSet>> msg = new JsonReqMsg<List<RskSymbolSet>>(DataOp.ADDALL, key.Key, item);
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void AddRskSymbolSet(RskSymbolSet item)
        {
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.RskSymbolSet);
            JsonReqMsg<RskSymbolSet> msg = new JsonReqMsg<RskSymbolSet>(DataOp.ADD, key.Key, item);
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void AddRskTemplate(RskTemplate item)
        {
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.RskTemplate);
            JsonReqMsg<RskTemplate> msg = new JsonReqMsg<RskTemplate>(DataOp.ADD, key.Key, item);
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void AddRskType(RskType item)
        {
            var key = GetKey(item, DataOp.ADD, JsonMsgNames.RskType);
            JsonReqMsg<RskType> msg = new JsonReqMsg<RskType>(DataOp.ADD, key.Key, item);
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        public static void DeleteExSecurityCustomSets(EX_SecurityCustomSets item)
        {
            var key = GetKey(item, DataOp.DEL, JsonMsgNames.ExSecurityCustomSet);
            // The message starts with null content. The filter string then becomes the content, so
            // DEL sends a condition instead of the object.
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null);
            // Both literals are escaped, so a code of A'B becomes [customTypeCode]='A''B'. The
            // filter matches on code and symbol together.
            msg.Content = "[customTypeCode]='" + EscapeSqlLiteral(item.CustomTypeCode) + "' and [mdSymbol]='" + EscapeSqlLiteral(item.MdSymbol) + "'";
            // OpPrimaryKey holds only the type code, even though the filter also matches mdSymbol.
            msg.OpPrimaryKey = item.CustomTypeCode;
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        public static void DeleteExSecurityCustomType(EX_SecurityCustomType item)
        {
            var key = GetKey(item, DataOp.DEL, JsonMsgNames.ExSecurityCustomType);
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null);
            msg.Content = "[customTypeCode]='" + EscapeSqlLiteral(item.CustomTypeCode) + "'";
            msg.OpPrimaryKey = item.CustomTypeCode;
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void DeleteRskRule(RskRule item)
        {
            var key = GetKey(item, DataOp.DEL, JsonMsgNames.RskRule);
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null);
            // RuleID is written unquoted as a number, for example [ruleID]=42, so it needs no
            // escaping.
            msg.Content = string.Format("[ruleID]={0}", item.RuleID);
            msg.OpPrimaryKey = item.RuleID.ToString();
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void DeleteRskSymbolSet(RskSymbolSet item)
        {
            var key = GetKey(item, DataOp.DEL, JsonMsgNames.RskSymbolSet);
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null);
            // The filter covers four columns: rule and customer are unquoted, and symbol and set
            // type are quoted and escaped. This overload sets no OpPrimaryKey, unlike the other
            // deletes.
            msg.Content = string.Format("[ruleID]={0} and [mdSymbol] = '{1}' and [customerID] = {2} and [setType] = '{3}'",
                item.RuleID, EscapeSqlLiteral(item.MdSymbol), item.CustomerID, EscapeSqlLiteral(Convert.ToString(item.SetType)));
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        /// <summary>
        /// The list is used only to get the key. The filter removes every row with the given
        /// ruleID, whatever the list holds.
        /// </summary>
        public static void DeleteRskSymbolSet(List<RskSymbolSet> list, int ruleID)
        {
            var key = GetKey(list, DataOp.DEL, JsonMsgNames.RskSymbolSet);
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null);
            msg.Content = string.Format("[ruleID]={0}", ruleID);
            msg.OpPrimaryKey = ruleID.ToString();
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void DeleteRskTemplate(RskTemplate item)
        {
            var key = GetKey(item, DataOp.DEL, JsonMsgNames.RskTemplate);
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null);
            msg.Content = "[templateCode]='" + EscapeSqlLiteral(item.TemplateCode) + "'";
            msg.OpPrimaryKey = item.TemplateCode;
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void DeleteRskType(RskType item)
        {
            var key = GetKey(item, DataOp.DEL, JsonMsgNames.RskType);
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null);
            msg.Content = "[typeCode]='" + EscapeSqlLiteral(item.TypeCode) + "'";
            msg.OpPrimaryKey = item.TypeCode;
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// QUYF without Content asks for all rows. Source is passed through so the reply can be
        /// routed back to the requester.
        /// </summary>
        public static void GetExSecurityCustomSets(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExSecurityCustomSet);
            // No Content is set, so the request carries no filter.
            JsonReqMsg<EX_SecurityCustomSets> msg = new JsonReqMsg<EX_SecurityCustomSets>(DataOp.QUYF, key.Key, null) { Source = source };
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void GetExSecurityCustomSets(int customerID, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExSecurityCustomSet);
            // The content type is string here because Content holds the customer filter, for
            // example [customerID]=7.
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Content = string.Format("[customerID]={0}", customerID), Source = source };
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void GetExSecurityCustomType(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExSecurityCustomType);
            JsonReqMsg<EX_SecurityCustomType> msg = new JsonReqMsg<EX_SecurityCustomType>(DataOp.QUYF, key.Key, null) { Source = source };
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void GetExSecurityCustomType(int customerID, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExSecurityCustomType);
            // This filter is written with spaces around the equals sign, [customerID] = 7, unlike
            // the filter text for custom sets.
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Source = source, Content = string.Format("[customerID] = {0}", customerID) };
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
        public static void GetFullSecurityCustomType(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.FullSecurityCustomType);
            // The same no-filter QUYF as above, under the FullSecurityCustomType message name.
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Source = source };
            AppLog.ManageLogger.Info(() => "[Client]:[" + key.MsgFullName + "] " + JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Beautify));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Each single quote is doubled so the value stays inside its quotes: a'b becomes a''b.
            // Null comes back as null, and concatenating it gives an empty literal such as
            // [typeCode]=''.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }

}
