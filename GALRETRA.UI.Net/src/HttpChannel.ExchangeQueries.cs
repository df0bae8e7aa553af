 /*
  * Builds query requests for exchange reference data, end-of-day clearing results and related
  * records, and sends them as static members of HttpChannel. Each method takes the same three
  * steps: call GetKey with a message name and an operation, wrap the returned key in a JsonReqMsg,
  * then log the serialized message through AppLog.ManageLogger and pass it to
  * Client.SendJsonRequest under key.MsgFullName. Methods differ in the message's type argument, in
  * whether isShow is passed through or fixed, and in the optional Content filter. Filters are text
  * with bracketed column names, and dates go in through fixed format strings inside to_date or
  * to_timestamp calls. Every method returns void, so nothing here reads a reply.
  */
 using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using MarketDataLib;
using RestSharp;
using System;
using Swifter.Json;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        /// <summary>
        /// condition defaults to an empty string rather than the null that every other method in
        /// this file passes as the first argument of GetKey.
        /// </summary>
        public static void GetDataArchive(DateTime dateTime, string condition = "", string source = "")
        {
            // The archive request goes through DataOp.DEL rather than DataOp.QUYF like every
            // other request in this file, and the same op is used both for the key and for the
            // message. The condition is passed to GetKey and to the message, and the date goes in
            // Content as yyyy-MM-dd.
            var key = GetKey(condition, DataOp.DEL, JsonMsgNames.DataArchive);
            // The format keeps only the date, so any time of day on dateTime is dropped from
            // Content.
            var msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, condition) { Source = source, Content = $"{dateTime:yyyy-MM-dd}" };

            // The request is logged before it is sent, so the JSON is already in the log if
            // SendJsonRequest throws. The text is built inside a lambda handed to Info rather than
            // as a finished string.
            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        public static void GetEodClearingResult(string source = "", bool isShow = true)
        {
            // isShow is passed on to GetKey. The ManageLogger line below still runs
            // whatever its value.
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.EodClearingResult, isShow: isShow);
            // No Content is set, so this request carries no filter. The overloads below that take
            // an EodClearingResult narrow their queries to one account instead.
            var msg = new JsonReqMsg<EodClearingResult>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Requests collateral orders for the account on one clearing-result row. Unlike the
        /// unfiltered clearing queries, isShow is fixed to true and cannot be turned off.
        /// </summary>
        public static void GetEodCollateralOrder(EodClearingResult item, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.EodCollateralOrder, isShow: true);
            // The payload is typed as string because only the Content filter goes with it. For
            // AccountID 1001 the filter reads "[accountID] = 1001", with the value unquoted.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null)
            { Content = $"[accountID] = {item.AccountID}", Source = source };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Unfiltered deal-record query with a typed payload and isShow fixed to true.
        /// </summary>
        public static void GetEodOrderDealRecord(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.EodOrderDealRecord, isShow: true);
            var msg = new JsonReqMsg<EodOrderDealRecord>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }


        /// <summary>
        /// Unfiltered problem query. It shares JsonMsgNames.EodOrderProblem with the
        /// account-filtered overload below, so with isShow true both make the same GetKey call and
        /// differ only in payload type and Content.
        /// </summary>
        public static void GetEodOrderProblem(string source = "", bool isShow = true)
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.EodOrderProblem, isShow: isShow);
            var msg = new JsonReqMsg<EodOrderProblem>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        /// <summary>
        /// Overload chosen when a clearing-result row is passed; it limits the problem query to
        /// that row's AccountID.
        /// </summary>
        public static void GetEodOrderProblem(EodClearingResult item, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.EodOrderProblem, isShow: true);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null)
            { Content = $"[accountID] = {item.AccountID}", Source = source };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        /// <summary>
        /// Same shape as GetEodOrderDealRecord but for the trans deal record message: no filter and
        /// isShow fixed to true.
        /// </summary>
        public static void GetEodTransDealRecord(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.EodTransDealRecord, isShow: true);
            var msg = new JsonReqMsg<EodTransDealRecord>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }



        /// <summary>
        /// Unfiltered trans-problem query that passes isShow through. It pairs with the
        /// account-filtered overload below in the same way the two GetEodOrderProblem overloads do.
        /// </summary>
        public static void GetEodTransProblem(string source = "", bool isShow = true)
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.EodTransProblem, isShow: isShow);
            var msg = new JsonReqMsg<EodTransProblem>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        /// <summary>
        /// Filters by account exactly as GetEodOrderProblem(EodClearingResult) does, only under the
        /// trans-problem message name.
        /// </summary>
        public static void GetEodTransProblem(EodClearingResult item, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.EodTransProblem, isShow: true);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null)
            { Content = $"[accountID] = {item.AccountID}", Source = source };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        public static void GetETFBasket(string source = "")
        {
            // Reference-data requests leave isShow at GetKey's default.
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExETFBasket);
            var msg = new JsonReqMsg<EX_ETFBasket>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        /// <summary>
        /// Follows the same pattern as GetETFBasket: typed payload, no Content, and GetKey's
        /// default isShow.
        /// </summary>
        public static void GetETFSecurity(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExETFSecurity);
            var msg = new JsonReqMsg<EX_ETFSecurity>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        /// <summary>
        /// Exchange reference query. Like the EX_ queries that follow it, it takes only a source
        /// and sends no filter.
        /// </summary>
        public static void GetExchange(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.Exchange);
            var msg = new JsonReqMsg<EX_Exchange>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        public static void GetExDestination(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExDestination);
            var msg = new JsonReqMsg<EX_Destination>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }


        /// <summary>
        /// Exchange-rate reference query with no filter.
        /// </summary>
        public static void GetExExchangeRate(string source = "")
        {

            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExExchangeRate);
            var msg = new JsonReqMsg<EX_ExchangeRate>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        public static void GetExFutureType(string source = "")
        {

            // GetFutureType below shares this message name but uses a string payload and has the
            // isShow switch.
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExFutureType);
            var msg = new JsonReqMsg<EX_FutureType>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        public static void GetExMarginSecurity(string source = "")
        {

            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExMarginSecurity);
            var msg = new JsonReqMsg<EX_MarginSecurity>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        public static void GetExPriceLimit(string source = "")
        {

            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExPriceLimit);
            var msg = new JsonReqMsg<EX_PriceLimit>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        public static void GetExSecurityType(string source = "")
        {

            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExSecurityType);
            var msg = new JsonReqMsg<EX_SecurityType>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Session-rule reference query with no filter.
        /// </summary>
        public static void GetExSessionRule(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExSessionRule);
            var msg = new JsonReqMsg<EX_SessionRule>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Incremental stock query that asks only for rows whose updateTime is later than a cutoff
        /// derived from dateTime.
        /// </summary>
        public static void GetExStock(DateTime dateTime, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExStock);
            // One second is added before formatting, and the comparison is strict. For dateTime at
            // 09:30:00.250 the filter reads [updateTime] > to_timestamp('<date> 09:30:01.250',
            // ...), so rows updated at or before 09:30:01.250 are left out. The .fff and ff3
            // formats keep three fractional digits on both sides.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Source = source, Content = $"[updateTime] > to_timestamp('{dateTime.AddSeconds(1):yyyy-MM-dd HH:mm:ss.fff}', 'YYYY-MM-DD HH24:MI:SS.ff3')" };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Takes no parameters and sets neither Source nor Content, so the message keeps whatever
        /// defaults JsonReqMsg gives it.
        /// </summary>
        public static void GetExStockExtend()
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExStockExtend);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null);

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        public static void GetExStockExtend_Main()
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExStockExtend);
            // Same message name as GetExStockExtend, but Content restricts the query to rows where
            // ULCOMPCRDESC is not null. Source is not set here either.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Content = "ULCOMPCRDESC IS NOT NULL" };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }



        /// <summary>
        /// Trading-day reference query; no Content is set, so no filter is sent.
        /// </summary>
        public static void GetExTradingDay(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExTradingDay);
            var msg = new JsonReqMsg<EX_TradingDay>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        /// <summary>
        /// Trading-rule reference query, same shape as the other EX_ lookups.
        /// </summary>
        public static void GetExTradingRule(string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExTradingRule);
            var msg = new JsonReqMsg<EX_TradingRule>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);

        }

        /// <summary>
        /// Uses the ExFuture message name with a string payload rather than a typed one, and passes
        /// isShow through to GetKey.
        /// </summary>
        public static void GetFuture(string source = "", bool isShow = true)
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExFuture, isShow: isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        public static void GetRskCustomizeCondition(int customerID, bool isShow = true)
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskCustomizeCondition, isShow: isShow);
            // customerID is wrapped in single quotes, so 42 becomes "[customerID]='42'", unlike
            // the unquoted account IDs elsewhere in this file. Source is always empty because this
            // overload has no source parameter.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Content = $"[customerID]='{customerID}'", Source = "" };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// A call with no arguments, or with only a bool, resolves to this overload, which sends
        /// the same request without any customerID filter.
        /// </summary>
        public static void GetRskCustomizeCondition( bool isShow = true)
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.RskCustomizeCondition, isShow: isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) {  Source = "" };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Sends the same message name as GetExFutureType with an untyped string payload. It adds
        /// the isShow switch and sets no Content.
        /// </summary>
        public static void GetFutureType(string source = "", bool isShow = true)
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.ExFutureType, isShow: isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null) { Source = source, };

            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }


        /// <summary>
        /// Looks up the history for one order, identified by the account, order ID and trading day
        /// of an EodCollateralOrder item.
        /// </summary>
        public static void GetHisClientOrder(EodCollateralOrder item, string source = "")
        {
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.HisClientOrder);
            // For AccountID 7, OrderId 55 and any TradingDay, Content is "[accountID]=7 and
            // [orderID] = 55 and [tradingDay] = to_date('<yyyy-MM-dd>', 'YYYY-MM-DD')". The
            // numbers are unquoted, and the day is reduced to its date part before formatting.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key, null)
            {
                Content = $"[accountID]={item.AccountID} and [orderID] = {item.OrderId} and [tradingDay] = to_date('{item.TradingDay.Date:yyyy-MM-dd}', 'YYYY-MM-DD')",
                Source = source,
            };

            // As in every method here, the log call comes first and the send second, both keyed by
            // the same MsgFullName.
            AppLog.ManageLogger.Info(() => { return "[Client]:[" + key.MsgFullName + "] " + msg.SwifterToJson(); });
            Client.SendJsonRequest(key.MsgFullName, msg);
        }
    }
}
