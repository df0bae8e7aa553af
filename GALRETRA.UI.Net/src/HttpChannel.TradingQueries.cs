/*
 * Sends one query per public method to the trading server through Client.Connection and reports
 * only whether the send went out, never the reply. Each method takes a fresh request ID from
 * GetKey, passes it either inside a request object or as the first plain argument, and then writes
 * an Info log entry. The log message is built inside a lambda, so the text is produced only if and
 * when the logger calls it. The Info entry follows the send, so a send that throws leaves no Info
 * line. Every method except QueryStrategyOrderReport catches any exception, logs it, shows its
 * message with Toast.Show and then returns false, 0 or nothing. Methods that return a long return
 * the request ID, so a caller can match replies to it.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        /// <summary>
        /// 查询新股新债申购额度及配售额度
        /// </summary>
        public static bool QueryIPOQuota(int tradeUnit = 0)
        {
            // Declared outside the try but read only inside it; the logging lambda captures this
            // local after GetKey has assigned it.
            long requestID;
            try
            {
                // GetKey sits inside the try, so a failure to get a key is handled the same way as
                // a failed send.
                requestID = GetKey();
                // The trade unit is passed as given; the default 0 goes to the server unchanged.
                Client.Connection.QueryIPOQuota(requestID, tradeUnit);
                // Runs only after the send has returned, so the Info line means the call did not
                // throw.
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2}", "QueryIPOQuota", requestID, tradeUnit));
            }
            catch (Exception ex)
            {
                // Logs the whole exception, including its stack, while the user sees only the
                // message on the next line.
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                // false means GetKey or the send threw; it says nothing about how the server later
                // answers.
                return false;
            }
            // true reports only that the call returned without throwing; the result of the query
            // is not produced or awaited here.
            return true;
        }

        /// <summary>
        /// 查询新股新债信息
        /// </summary>
        public static bool QueryIPOSecurities()
        {
            try
            {
                // The request ID is the only argument; this query takes no trade unit or filter.
                var requestid = GetKey();
                Client.Connection.QueryIPOSecurities(requestid);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1}", "QueryIPOSecurities", requestid));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询保证金负债情况
        /// </summary>
        public static bool QueryMarginDebit(int AccountID = 0, string symbol = null)
        {
            try
            {
                // The request object carries the trade unit, ID and symbol; a null symbol (the
                // default) is copied into it unchanged.
                var request = new TRXSecurityLiabilityQueryRequest()
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(),
                    Symbol = symbol
                };
                // The connection call is QuerySecurityLiability even though this wrapper is named
                // QueryMarginDebit; search for both names when tracing it.
                Client.Connection.QuerySecurityLiability(request);
                // Serialises the whole request as indented JSON with enum names, so TradeUnit,
                // RequestID and Symbol all appear in the log.
                TradeLogger.Info(() => "[Client][QueryMarginDebit]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the proposals query for one meeting sequence string, passed unchanged, including
        /// null or empty.
        /// </summary>
        public static bool QueryMeetingProposals(string meetingSeq)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                Client.Connection.QueryMeetingProposals(requestID, meetingSeq);
                // Has no "[Client]" prefix: with ID 42 and meetingSeq "A1" the line reads
                // "[QueryMeetingProposals]:42,meetingSeq:A1".
                TradeLogger.Info(() => string.Format("{0}{1},meetingSeq:{2}", "[QueryMeetingProposals]:", requestID, meetingSeq));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Queries current-day monitor messages. Message ID and customer ID default to 0 and are
        /// sent as separate arguments rather than as request fields.
        /// </summary>
        public static bool QueryMonitorMessage(TRXMonitorMessageType monitorMessageType, long messgaeId = 0, int customerId = 0)
        {
            try
            {
                // Only the message type and request ID go into the request object, so the logged
                // JSON omits the message ID, customer ID and dates.
                var request = new TRXMonitorMessageQueryRequest()
                {
                    MonitorMessageType = monitorMessageType,
                    RequestID = GetKey()
                };
                // Both range ends are today's local date at midnight, and the last argument false
                // marks this as a non-history query, in contrast with QueryMonitorMessageHistory.
                Client.Connection.QueryMonitorMessage(request, messgaeId, customerId, DateTime.Now.Date, DateTime.Now.Date, false);
                TradeLogger.Info(() => "[Client][QueryMonitorMessage]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// History variant of QueryMonitorMessage that returns the request ID so replies can be
        /// matched to it, or 0 when the send throws.
        /// </summary>
        public static long QueryMonitorMessageHistory(TRXMonitorMessageType monitorMessageType, DateTime fromTime, DateTime endTime, long messgaeId = 0, int customerId = 0)
        {
            try
            {
                var request = new TRXMonitorMessageQueryRequest()
                {
                    MonitorMessageType = monitorMessageType,
                    RequestID = GetKey()
                };
                // .Date removes the time of day from both bounds, so a fromTime at 14:30 is sent
                // as 00:00 of that day. true marks the query as history.
                Client.Connection.QueryMonitorMessage(request, messgaeId, customerId, fromTime.Date, endTime.Date, true);
                TradeLogger.Info(() => "[Client][QueryMonitorMessageHistory]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
                // Same value GetKey assigned; it is read back from the request object after the
                // send.
                return request.RequestID;
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
            // Reached only through the catch, so 0 is the failure value for callers.
            return 0;
        }

        /// <summary>
        /// The caller passes companyID first, but the connection receives (requestID, tradeUnit,
        /// companyID); the log line omits companyID.
        /// </summary>
        public static bool QueryOptionAssetRequest(int companyID = 0, int tradeUnit = 0)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                // Argument order here differs from this method's parameter order, so match by name
                // when editing.
                Client.Connection.QueryOptionAssetRequest(requestID, tradeUnit, companyID);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2}", "QueryOptionAssetRequest", requestID, tradeUnit));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Dated overload that returns the request ID, or 0 on failure. Unlike
        /// QueryMonitorMessageHistory it passes fromTime and endTime with their time of day intact.
        /// </summary>
        public static long QueryOptionAssetRequest(int tradeUnit, DateTime fromTime, DateTime endTime, int companyID, bool isHistory)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                // isHistory is passed straight through; this wrapper does not choose between
                // history and current data.
                Client.Connection.QueryOptionAssetRequest(requestID, tradeUnit, fromTime, endTime, companyID, isHistory);
                // Logs the times with the default DateTime formatting of the current culture;
                // companyID is not logged.
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2},fromTime {3},endTime {4},isHistory {5}", "QueryOptionAssetRequest", requestID, tradeUnit, fromTime, endTime, isHistory));
                return requestID;
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
            return 0;
        }
        /// <summary>
        /// Returns void, so a failure is visible only through the toast and the error log; the
        /// caller gets no signal.
        /// </summary>
        public static void QueryOptionCombinationExerciseOrderRequest(int tradeUnit = 0)
        {
            long requestId;
            try
            {
                requestId = GetKey();
                Client.Connection.QueryOptionCombinationExerciseOrderRequest(requestId, tradeUnit);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2}", "QueryOptionCombinationExerciseOrderRequest", requestId, tradeUnit));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }
        /// <summary>
        /// Current-data form of the combination position query; compare the dated overload below.
        /// </summary>
        public static bool QueryOptionCombinationPositionRequest(int tradeUnit = 0)
        {
            long requestId;
            try
            {
                requestId = GetKey();
                Client.Connection.QueryOptionCombinationPositionRequest(requestId, tradeUnit);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2}", "QueryOptionCombinationPositionRequest", requestId, tradeUnit));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dated overload that returns bool rather than the request ID, so unlike the asset query a
        /// caller cannot link replies to this call.
        /// </summary>
        public static bool QueryOptionCombinationPositionRequest(int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            long requestId;
            try
            {
                requestId = GetKey();
                // Times and isHistory go to the connection as given, with no truncation to dates.
                Client.Connection.QueryOptionCombinationPositionRequest(requestId, tradeUnit, fromTime, endTime, isHistory);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2},fromTime {3},endTime {4},isHistory {5}", "QueryOptionCombinationPositionRequest", requestId, tradeUnit, fromTime, endTime, isHistory));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Queries covered-securities data for one option trade unit, 0 by default.
        /// </summary>
        public static bool QueryOptionCoveredSecuritiesRequest(int tradeUnit = 0)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                Client.Connection.QueryOptionCoveredSecuritiesRequest(requestID, tradeUnit);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2}", "QueryOptionCoveredSecuritiesRequest", requestID, tradeUnit));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Takes a request built by the caller and overwrites its RequestID, so the caller's object
        /// is changed. If request is null, that assignment throws and the catch shows the message.
        /// </summary>
        public static void QueryOptionCoveredSecuritiesTransferQuery(TRXCoveredSecuritiesTransferQueryRequest request)
        {
            long requestId;
            try
            {
                requestId = GetKey();
                // Must run before the send so the outgoing request carries the new key.
                request.RequestID = requestId;
                Client.Connection.OptionCoveredSecuritiesTransferQuery(request);
                // The log tag is the request type name, not this method's name, and only the ID
                // and Symbol are recorded.
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},Symbol {2}", "TRXCoveredSecuritiesTransferQueryRequest", requestId, request.Symbol));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }
        /// <summary>
        /// The normal trade unit is a string (default empty) while the option trade unit is an int;
        /// both go to the connection as given.
        /// </summary>
        public static bool QueryOptionCoveredSecuritiesTransferRequest(string normalTradeUnit = "", int optionTradeUnit = 0)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                Client.Connection.QueryOptionCoveredSecuritiesTransferRequest(requestID, normalTradeUnit, optionTradeUnit);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},normalTradeUnit {2},optionTradeUnit:{3}", "QueryOptionCoveredSecuritiesTransferRequest", requestID, normalTradeUnit, optionTradeUnit));
                // Returns from inside the try; the result matches the other wrappers: true after a
                // send that did not throw.
                return true;
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Current-data form of the exercise debt query.
        /// </summary>
        public static bool QueryOptionExerciseDebtRequest(int tradeUnit = 0)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                Client.Connection.QueryOptionExerciseDebtRequest(requestID, tradeUnit);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2}", "QueryOptionExerciseDebtRequest", requestID, tradeUnit));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Dated form; like the combination position overload it returns bool, not the request ID.
        /// </summary>
        public static bool QueryOptionExerciseDebtRequest(int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                Client.Connection.QueryOptionExerciseDebtRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2},fromTime {3},endTime {4},isHistory {5}", "QueryOptionExerciseDebtRequest", requestID, tradeUnit, fromTime, endTime, isHistory));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parameters come in as (tradeUnit, csRealAccount) but go out as (requestID,
        /// csRealAccount, tradeUnit). csRealAccount is not logged.
        /// </summary>
        public static void QueryOptionExerciseGapRequest(int tradeUnit, string csRealAccount)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                // Note the swapped order against the method signature; match arguments by name
                // when editing.
                Client.Connection.QueryOptionExerciseGapRequest(requestID, csRealAccount, tradeUnit);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2}", "QueryOptionExerciseGapRequest", requestID, tradeUnit));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                // The method is void, so the caller cannot tell that this path was taken.
                Toast.Show(ex.Message);
            }
        }
        /// <summary>
        /// 查询期权套餐信息
        /// </summary>
        public static bool QueryOptions()
        {
            try
            {
                // Takes no arguments besides the new request ID.
                var requestid = GetKey();
                Client.Connection.QueryOptions(requestid);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1}", "QueryOptions", requestid));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 查询期权策略信息
        /// </summary>
        public static bool QueryOptionStrategies()
        {
            try
            {
                // Same pattern as QueryOptions, sent through the strategy-list connection call.
                var requestid = GetKey();
                Client.Connection.QueryOptionStrategies(requestid);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1}", "QueryOptionStrategies", requestid));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Current-data form of the split order query for one trade unit.
        /// </summary>
        public static bool QueryOptionStrategyCombinationSplitOrderRequest(int tradeUnit = 0)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                Client.Connection.QueryOptionStrategyCombinationSplitOrderRequest(requestID, tradeUnit);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2}", "QueryOptionStrategyCombinationSplitOrderRequest", requestID, tradeUnit));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Dated form; fromTime, endTime and isHistory are passed through unchanged.
        /// </summary>
        public static bool QueryOptionStrategyCombinationSplitOrderRequest(int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            long requestID;
            try
            {
                requestID = GetKey();
                Client.Connection.QueryOptionStrategyCombinationSplitOrderRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
                TradeLogger.Info(() => string.Format("[Client][{0}]:requestID {1},tradeUnit {2},fromTime {3},endTime {4},isHistory {5}", "QueryOptionStrategyCombinationSplitOrderRequest", requestID, tradeUnit, fromTime, endTime, isHistory));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 请求查询委托记录
        /// </summary>
        /// <returns>请求编号</returns>
        public static long QueryOrders(int AccountID = 0)
        {
            try
            {
                // AccountID goes into TradeUnit; the default 0 is sent as is.
                var request = new TRXOrderQueryRequest()
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey()
                };
                Client.Connection.QueryOrder(request);
                TradeLogger.Info(() => "[Client][QueryOrders]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
                // The request ID is returned on success. The catch path falls through to return 0,
                // which the batch overload stores for failures.
                return request.RequestID;
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// 批量请求查询委托记录
        /// </summary>
        /// <returns>请求编号集合</returns>
        public static List<long> QueryOrders(IEnumerable<int> AccountIDList)
        {
            // Sends one query per account in enumeration order. Entry i of the result is the ID
            // for the i-th account, or 0 where that send threw. Each failure raises its own toast,
            // and later accounts are still tried.
            var list = new List<long>();
            // An empty sequence sends nothing and returns an empty list. A null sequence throws
            // here, and this method does not catch it.
            foreach (var id in AccountIDList)
                list.Add(QueryOrders(id));
            return list;
        }

        /// <summary>
        /// 请求查询持仓信息
        /// </summary>
        public static bool QueryPosition(int AccountID = 0, string Symbol = null)
        {
            try
            {
                // Same request type as QueryStandardSecuritiesPosition; only the connection call
                // differs.
                var request = new TRXPositionQueryRequest()
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(),
                    Symbol = Symbol
                };
                Client.Connection.QueryPosition(request);
                TradeLogger.Info(() => "[Client][QueryPosition]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        public static bool QuerySecuritiesInfo(TRXQuerySecuritiesType tRXQuerySecuritiesType, DateTime updateTime, bool sendLegsBack = false)
        {
            try
            {
                // SendLegsBack defaults to false in this overload; UpdateTime is passed as given.
                var request = new TRXSecurityQueryRequest
                {
                    RequestID = GetKey(),
                    SecurityType = tRXQuerySecuritiesType,
                    UpdateTime = updateTime,
                    SendLegsBack = sendLegsBack
                };
                Client.Connection.QuerySecuritiesInfo(request);
                TradeLogger.Info(() => "[Client][QuerySecuritiesInfo]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Overload that adds a symbol and market. These go to the connection as separate arguments
        /// rather than request fields, so the logged JSON does not show them.
        /// </summary>
        public static bool QuerySecuritiesInfo(TRXQuerySecuritiesType tRXQuerySecuritiesType, DateTime updateTime, string symbol, TRXMarket market, bool sendLegsBack)
        {
            try
            {
                var request = new TRXSecurityQueryRequest
                {
                    RequestID = GetKey(),
                    SecurityType = tRXQuerySecuritiesType,
                    UpdateTime = updateTime,
                    SendLegsBack = sendLegsBack
                };
                // Same call used by QuerySingleSecuritiesInfo, which fixes SendLegsBack to true.
                Client.Connection.QuerySecuritiesInfo(request, symbol, market);
                TradeLogger.Info(() => "[Client][QuerySecuritiesInfo]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// History query for security liabilities. No Symbol is set, so the request keeps that
        /// field's default.
        /// </summary>
        public static bool QuerySecurityLiability(int AccountID, DateTime fromTime, DateTime endTime, int CompanyID = 0)
        {
            try
            {
                var request = new TRXSecurityLiabilityQueryRequest()
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey()
                };
                // Goes through QueryHistorySecurityLiability with the range and company ID as
                // separate arguments rather than request fields.
                Client.Connection.QueryHistorySecurityLiability(request, fromTime, endTime, CompanyID);
                // Wraps the request and CompanyID in an anonymous object so the company ID also
                // appears in the JSON; fromTime and endTime are not logged.
                TradeLogger.Info(() => "[Client][QuerySecurityLiability]:" + JsonHelper.SwifterToJson(new
                {
                    request = request,
                    CompanyID = CompanyID
                }, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the request ID, which the replies carry, or 0 when the request fails. The ID
        /// does not appear in the log line. customerID is sent but not logged.
        /// </summary>
        public static long QuerySettledCashAndSecurityRecordRequest(int account, DateTime beginTime, DateTime endTime, int customerID = 0)
        {
            try
            {
                long requestID = GetKey();
                // customerID defaults to 0 and is passed last, after the time range.
                Client.Connection.QuerySettledCashAndSecurityRecordRequest(requestID, account, beginTime, endTime, customerID);
                // beginTime and endTime are logged with default DateTime formatting.
                TradeLogger.Info(() => string.Format("[Client][{0}] Account:{1}, BeginTime:{2}, EndTime:{3}", "QuerySettledCashAndSecurityRecordRequest", account, beginTime, endTime));
                return requestID;
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// 查询股东大会
        /// </summary>
        public static bool QueryShareholderMeetings()
        {
            long requestID;
            try
            {
                // No arguments besides the request ID.
                requestID = GetKey();
                Client.Connection.QueryShareholderMeetings(requestID);
                // Like QueryMeetingProposals it has no "[Client]" prefix: ID 7 logs as
                // "[QueryShareholderMeetings]:7".
                TradeLogger.Info(() => string.Format("{0}{1}", "[QueryShareholderMeetings]:", requestID));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as the five-argument QuerySecuritiesInfo with sendLegsBack fixed to true.
        /// </summary>
        public static bool QuerySingleSecuritiesInfo(TRXQuerySecuritiesType tRXQuerySecuritiesType, DateTime updateTime, string symbol, TRXMarket trxMarket)
        {
            try
            {
                var request = new TRXSecurityQueryRequest
                {
                    RequestID = GetKey(),
                    SecurityType = tRXQuerySecuritiesType,
                    UpdateTime = updateTime,
                    SendLegsBack = true
                };
                Client.Connection.QuerySecuritiesInfo(request, symbol, trxMarket);
                // Logs the same JSON to both ManageLogger and TradeLogger, while errors go only to
                // TradeLogger.
                ManageLogger.Info(() => "[Client][QuerySingleSecuritiesInfo]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
                TradeLogger.Info(() => "[Client][QuerySingleSecuritiesInfo]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 请求查询标准券持仓
        /// </summary>
        public static bool QueryStandardSecuritiesPosition(int AccountID = 0, string Symbol = null)
        {
            try
            {
                // Builds the same position request as QueryPosition but sends it with
                // QueryStandardCouponPosition.
                var request = new TRXPositionQueryRequest()
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(),
                    Symbol = Symbol
                };
                Client.Connection.QueryStandardCouponPosition(request);
                // The log tag reads QueryCollateralSecurity rather than this method's name; search
                // for that tag when tracing this query in logs.
                TradeLogger.Info(() => "[Client][QueryCollateralSecurity]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 请求查询策略委托记录
        /// </summary>
        public static void QueryStrategyOrderReport()
        {
            // No try/catch here: an exception from GetKey or the send propagates to the caller,
            // with no toast and no error log.
            var resquest = new TRXStrategyOrderQueryRequest
            {
                RequestID = GetKey()
            };
            Client.Connection.QueryStrategyOrder(resquest);
            // Runs only if the send returned normally.
            TradeLogger.Info(() => "[Client][QueryStrategyOrderReport]" + JsonHelper.SwifterToJson(resquest, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
        }

        /// <summary>
        /// 请求查询委托执行记录
        /// </summary>
        public static bool QueryTrades(int AccountID = 0)
        {
            try
            {
                // AccountID fills TradeUnit, default 0, the same shape as QueryOrders but without
                // returning the ID.
                var request = new TRXTradeQueryRequest()
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey()
                };
                Client.Connection.QueryTrade(request);
                TradeLogger.Info(() => "[Client][QueryTrades]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 请求查询账户状态
        /// </summary>
        public static bool QueryTradeUnitStatus(int accountID = 0)
        {
            try
            {
                // The request carries only the ID and trade unit; the default 0 is sent unchanged.
                var request = new TRXTradeUnitStatusQueryRequest
                {
                    RequestID = GetKey(),
                    TradeUnit = accountID
                };
                Client.Connection.QueryTradeUnitStatus(request);
                TradeLogger.Info(() => "[Client][QueryTradeUnitStatus]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 查询资金账户间的往来款项
        /// </summary>
        public static bool QueryTransferCash(int accountID, int customerId)
        {
            try
            {
                // customerId is sent but is not in the logged object below.
                var requestID = GetKey();
                Client.Connection.QueryTransferCash(requestID, accountID, customerId);
                // The anonymous object takes its JSON property names from the locals, giving
                // requestID and accountID. This method and QueryTwoMarketAccountCashRequest log to
                // ManageLogger instead of TradeLogger.
                ManageLogger.Info(() => "[Client][QueryTransferCash]:" + JsonHelper.SwifterToJson(new
                {
                    requestID,
                    accountID
                }, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                // Errors also go to ManageLogger, matching the Info entry above.
                ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 两地账户资金查询请求
        /// </summary>
        public static bool QueryTwoMarketAccountCashRequest(int accountID)
        {
            try
            {
                // Only the ID and account go to the connection; there is no customer argument
                // here.
                var requestID = GetKey();
                Client.Connection.QueryTwoMarketAccountCashRequest(requestID, accountID);
                // Logs the same anonymous-object shape as QueryTransferCash.
                ManageLogger.Info(() => "[Client][QueryTwoMarketAccountCashRequest]:" + JsonHelper.SwifterToJson(new
                {
                    requestID,
                    accountID
                }, Swifter.Json.JsonFormatterOptions.PrettyUTCDateTimeWithEnumString));
            }
            catch (Exception ex)
            {
                // Errors go to ManageLogger, matching the Info entry above.
                ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
    }
}
