/*
 * Wraps each outbound account or market request in a static call that stamps a fresh ID from
 * GetKey, sends the message through Client.Connection and logs it. Any exception becomes a log
 * entry, a Toast message and a false or 0 return instead of propagating. Methods returning long
 * hand back the stamped ID, with 0 meaning the send threw. The market-data part keeps a per-topic
 * reference count in MarketSubMap, so a topic is unsubscribed only when its last holder releases
 * it. ActionETF ties ETF arbitrage subscriptions to etfReSubCountMap and etfQueue for timed
 * re-subscription.
 */
using com.dalbevan.galretra.mdapi;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using Google.Protobuf;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        #region UnSub
        /// <summary>
        /// Releases one reference for each listed topic and sends a single batched UnSubscribe
        /// holding only the topics whose count dropped to zero. Topics still held by other
        /// subscribers stay subscribed.
        /// </summary>
        public static void UnSubStock(List<string> topics)
        {
            try
            {
                // An empty list skips all counting and the server call, but PrintSubList below
                // still runs.
                if (!topics.IsEmpty())
                {
                    var requestKey = GetKey(methodName: "UnSubStock");
                    // While disconnected the counts in MarketSubMap are left untouched and only a
                    // Toast is shown, so a later call can still release these topics.
                    if (Client.MarketDataApi.IsConnected)
                    {
                        var unSubTopics = new List<string>();
                        // Walks the list from its last element to its first, so unSubTopics is
                        // built in reverse input order.
                        for (var i = topics.Count; i > 0; i--)
                        {
                            var topic = topics[i - 1];
                            // Topics never counted in MarketSubMap are skipped. They are neither
                            // decremented nor sent to the server.
                            if (MarketSubMap.ContainsKey(topic))
                            {
                                // Worked case: a topic counted 2 drops to 1 and stays subscribed;
                                // a topic counted 1 drops to 0, leaves the map and is queued for
                                // unsubscribe. A topic listed twice with count 2 is decremented
                                // twice and is released on its second occurrence.
                                if (--MarketSubMap[topic] == 0)
                                {
                                    MarketSubMap.TryRemove(topic, out int _val);
                                    unSubTopics.Add(topic);
                                }
                            }
                        }
                        // Skips the server call when every topic still has holders, so no empty
                        // unsubscribe is sent.
                        if (!unSubTopics.IsEmpty())
                        {
                            Client.MarketDataApi.UnSubscribe(unSubTopics, requestKey);
                        }
                    }
                    else
                    {
                        Toast.Show("[行情服务]已断开");
                    }
                }

                // Runs after every call that does not throw, including empty input and the
                // disconnected case.
                PrintSubList();
            }
            catch (Exception ex)
            {
                // Any exception during counting or the server call ends up here. Counts already
                // decremented before the throw are not restored.
                AppLog.MarketDataLogger.Error(ex);
            }
        }
        /// <summary>
        /// Subscribes ETF arbitrage market data for one parameter set when no data is cached for it
        /// yet, and schedules a retry through etfQueue. A null parameter does nothing.
        /// </summary>
        private static void ActionETF(SubETFParam subETFParam)
        {
            if (subETFParam == null) return;

            // Acts only while the local hour is 16 or earlier and GetETFArbMarketData finds
            // nothing under the parameter's string form. Already-cached parameters are not
            // resubscribed. The hour cap also keeps ReSubTime below one day: at 16:59:58 it
            // becomes 17:00:03.
            if (DateTime.Now.Hour <= 16 && DataCoachGet.GetETFArbMarketData(subETFParam.ToString()) == null)
            {
                // TryAdd keeps the first callback stored for this parameter. A repeat call reuses
                // that same callback instance, so subscribe and unsubscribe always see one
                // delegate per parameter.
                _ = etfReSubCountMap.TryAdd(subETFParam, marketData =>
                {
                    // When data arrives, the callback drops the pending retry from etfQueue and
                    // unsubscribes using the very delegate stored in the map, which matches the
                    // one passed to SubETFArbMarketData.
                    _ = etfQueue.Remove(subETFParam);
                    DataCoachGet.UnSubETFArbMarketData(etfReSubCountMap[subETFParam]);
                });
                // The security is supplied as a lambda, so GetETFSecurity runs only when
                // SubETFArbMarketData invokes it, not here.
                DataCoachGet.SubETFArbMarketData(() => DataCoachGet.GetETFSecurity(subETFParam.MDSymbol), etfReSubCountMap[subETFParam]);
                // Retries are queued only while SubCount is 20 or less. Past that, the
                // subscription stands without a scheduled retry.
                if (subETFParam.SubCount <= 20)
                {
                    // ReSubTime is a time of day five seconds from now. For example, a call at
                    // 10:15:00 gives 10:15:05.
                    subETFParam.ReSubTime = DateTime.Now.TimeOfDay + new TimeSpan(0, 0, 5);
                    _ = etfQueue.Add(subETFParam);
                }
            }
        }
        /// <summary>
        /// Parses each topic string into a SubETFParam and runs ActionETF on it. Any null that
        /// Parse yields is dropped by ActionETF's own guard.
        /// </summary>
        private static void ActonETF(List<string> topicList)
        {
            foreach (var topic in topicList)
            {
                ActionETF(SubETFParam.Parse(topic));
            }
        }
        /// <summary>
        /// Toggles the flag instead of assigning a fixed value, so every call changes
        /// DelayPrintSubList.Value. Two calls in a row leave it as it started.
        /// </summary>
        private static void PrintSubList()
        {
            DelayPrintSubList.Value = !DelayPrintSubList.Value;
        }
        #endregion

        #region 银行土
        /// <summary>
        /// Returns true once the refresh request is handed to the connection, and false with a
        /// Toast if stamping, sending or logging throws.
        /// </summary>
        public static bool ForceRefreshBankBalance(TRXForceRefreshBankBalance item)
        {
            try
            {
                // Overwrites the caller's RequestID on the passed item, so the caller sees the
                // stamped ID after the call.
                item.RequestID = GetKey(methodName: "ForceRefreshBankBalance");
                Client.Connection.ForceRefreshBankBalance(item);
                // The whole item, fields included, is serialized into the log inside a lambda.
                // Because the log call sits inside the try, an exception here also yields false
                // even though the request has already been sent.
                AppLog.ManageLogger.Info(() => "[Client][ForceRefreshBankBalance]:" + JsonHelper.SwifterToJson(item, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 修改密码
        /// <summary>
        /// Stamps and sends the caller's password-change item. Only its RequestID is written to the
        /// log, not the item's contents.
        /// </summary>
        public static bool ModifyPassword(TRXModifyPassword item)
        {
            try
            {
                item.RequestID = GetKey(methodName: "ModifyPassword");
                Client.Connection.ModifyPassword(item);
                AppLog.ManageLogger.Info(() => "[Client][TRXModifyPassword]:requestID " + item.RequestID);
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion 修改密码

        #region 打新结果查询
        /// <summary>
        /// Returns the stamped request ID, or 0 if anything throws.
        /// </summary>
        public static long QueryApplyingNewIPOResultRequest(DateTime fromTime, DateTime endTime, int tradeUnit = 0, int companyID = 0)
        {
            long requestID;
            try
            {
                requestID = GetKey(methodName: "QueryApplyingNewIPOResultRequest");
                // Both bounds are cut to midnight with .Date, so a fromTime at 15:30 on some day
                // is sent as the start of that day.
                Client.Connection.QueryApplyingNewIPOResultRequest(requestID, tradeUnit, fromTime.Date, endTime.Date, companyID);
                AppLog.TradeLogger.Info(() => $"[Client][{nameof(Client.Connection.QueryApplyingNewIPOResultRequest)}]:requestID {requestID},tradeUnit {tradeUnit}");
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return 0;
            }
            return requestID;
        }
        #endregion

        #region 查券

        /// <summary>
        /// AccountID becomes the request's TradeUnit. CompanyID travels as a separate argument, not
        /// inside the logged request, so it does not appear in the log line.
        /// </summary>
        public static bool QueryAvailableLoaningSecurity(int AccountID = 0, int CompanyID = 0)
        {
            try
            {
                var request = new TRXBorrowingSecurityQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryAvailableLoaningSecurity")
                };
                Client.Connection.QueryBorrowingSecurity(request, CompanyID);
                AppLog.TradeLogger.Info(() => "[QueryAvailableLoaningSecurity]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion 查券

        #region 查询资金余额

        /// <summary>
        /// Queries the current balance for one trade unit. The default AccountID of 0 is sent as
        /// is, and its meaning is left to the connection.
        /// </summary>
        public static bool QueryBalance(int AccountID = 0)
        {
            try
            {
                var request = new TRXBalanceQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryBalance")
                };
                Client.Connection.QueryBalance(request);
                AppLog.TradeLogger.Info(() => "[TRXBalanceQueryRequest]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询资金余额（银行账号级别）
        /// <summary>
        /// Uses the caller's request object and replaces its RequestID before sending it. Every
        /// other field is sent exactly as the caller filled it.
        /// </summary>
        public static bool QueryBankBalance(TRXBankBalanceQueryRequest request)
        {
            try
            {
                request.RequestID = GetKey(methodName: "QueryBankBalance");
                Client.Connection.QueryBankBalance(request);
                AppLog.ManageLogger.Info(() => "[TRXBankBalanceQueryRequest]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询抵押股票

        /// <summary>
        /// Builds an order-query request scoped to AccountID as TradeUnit.
        /// </summary>
        public static bool QueryCollateralOrder(int AccountID = 0)
        {
            try
            {
                var request = new TRXOrderQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryCollateralOrder")
                };
                // The company argument is fixed at 0 here, unlike the history variant, which
                // passes the caller's CompanyID.
                Client.Connection.QueryCollateralOrder(request, 0);
                AppLog.TradeLogger.Info(() => "[QueryCollateralOrder]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询抵押证券

        /// <summary>
        /// A null symbol is placed in the request unchanged. No TradeUnit is set on this request.
        /// </summary>
        public static bool QueryCollateralSecurity(string symbol = null)
        {
            try
            {
                var request = new TRXCollateralQueryRequest
                {
                    Symbol = symbol,
                    RequestID = GetKey(methodName: "QueryCollateralSecurity")
                };
                Client.Connection.QueryCollateralSecurity(request);
                AppLog.TradeLogger.Info(() => "[QueryCollateralSecurity]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询信用资产

        /// <summary>
        /// Returns false with a Toast if building, sending or logging throws.
        /// </summary>
        public static bool QueryCreditAsset(int AccountID = 0)
        {
            try
            {
                var request = new TRXCreditAssetQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryCreditAsset")
                };
                Client.Connection.QueryCreditAsset(request);
                AppLog.TradeLogger.Info(() => "[QueryCreditAsset]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询资金欠费

        /// <summary>
        /// Sets TradeUnit from accountID. companyID is passed beside the request rather than inside
        /// it.
        /// </summary>
        public static bool QueryCreditCashRepay(int accountID = 0, int companyID = 0)
        {
            try
            {
                var request = new TRXCreditCashQueryRequest
                {
                    RequestID = GetKey(methodName: "QueryCreditCashRepay"),
                    TradeUnit = accountID
                };
                // companyID is not part of the serialized request, so the log line shows only
                // RequestID and TradeUnit.
                Client.Connection.QueryCreditCashRepay(request, companyID);
                AppLog.TradeLogger.Info(() => "[QueryCreditCashRepay]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询证券欠费

        /// <summary>
        /// Same shape as QueryCreditCashRepay, but builds a security-side request and sends it
        /// through QueryCreditSecurityRepay.
        /// </summary>
        public static bool QueryCreditSecurityRepay(int accountID = 0, int companyID = 0)
        {
            try
            {
                var request = new TRXCreditSecurityQueryRequest
                {
                    RequestID = GetKey(methodName: "QueryCreditSecurityRepay"),
                    TradeUnit = accountID
                };
                Client.Connection.QueryCreditSecurityRepay(request, companyID);
                AppLog.TradeLogger.Info(() => "[QueryCreditSecurityRepay]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region QueryETFCreationRecord
        /// <summary>
        /// Sends the request ID, account and symbol as loose arguments, with no request object.
        /// Only true or false comes back, so the stamped ID stays in the log line.
        /// </summary>
        public static bool QueryETFCreationRecord(int account = 0, string symbol = null)
        {
            long requestID;
            try
            {
                requestID = GetKey(methodName: "QueryETFCreationRecord");
                Client.Connection.QueryETFCreationRecord(requestID, account, symbol);
                AppLog.TradeLogger.Info(() => $"[{nameof(HttpChannel.QueryETFCreationRecord)}]:requestID:{requestID} account:{account} symbol:{symbol}");
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// QueryETFTradedInfo
        /// </summary>
        public static bool QueryETFTradedInfo(string symbol = null, TRXMarket market = TRXMarket.SH_HK)
        {
            long requestID;
            try
            {
                requestID = GetKey(methodName: "QueryETFTradedInfo");
                // The market defaults to TRXMarket.SH_HK when the caller names none, and the
                // market is not written to the log.
                Client.Connection.QueryETFTradedInfo(requestID, symbol, market);
                AppLog.TradeLogger.Info(() => $"[{nameof(HttpChannel.QueryETFTradedInfo)}]:requestID:{requestID} symbol:{symbol}");
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }

        #region 查询资金流动历史组合

        /// <summary>
        /// The time range and CompanyID go as separate arguments to the history call. The request
        /// itself carries only TradeUnit and RequestID.
        /// </summary>
        public static bool QueryFinancingLiability(int AccountID, DateTime fromTime, DateTime endTime, int CompanyID = 0)
        {
            try
            {
                var request = new TRXFinancingLiabilityQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryFinancingLiability")
                };

                // Sends a TRXFinancingLiabilityQueryRequest to the history endpoint. QueryFinDebit
                // sends the same request type to the live endpoint.
                Client.Connection.QueryHistoryFinancingLiability(request, fromTime, endTime, CompanyID);
                AppLog.TradeLogger.Info(() => "[QueryFinancingLiability]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询融资欠款

        /// <summary>
        /// Queries the current financing liability, optionally narrowed by Symbol. There is no time
        /// range or company argument.
        /// </summary>
        public static bool QueryFinDebit(int AccountID = 0, string symbol = null)
        {
            try
            {
                var request = new TRXFinancingLiabilityQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryFinDebit"),
                    Symbol = symbol
                };
                Client.Connection.QueryFinancingLiability(request);
                AppLog.TradeLogger.Info(() => "[Client][QueryFinDebit]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询期货信息

        /// <summary>
        /// Requests the futures contract list with no account scoping. The void return means a
        /// failure shows only as a Toast and a log entry.
        /// </summary>
        public static void QueryFuture()
        {
            try
            {
                var request = new TRXFutureContractQueryRequest
                {
                    RequestID = GetKey(methodName: "QueryFuture")
                };
                Client.Connection.QueryFutureContracts(request);
                AppLog.TradeLogger.Info(() => "[TRXFutureContractQueryRequest]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }
        #endregion

        #region 查询资金余额历史

        /// <summary>
        /// Returns the stamped RequestID after a successful send, or 0 from the catch.
        /// </summary>
        public static long QueryHistoryBalance(int AccountID, DateTime fromTime, DateTime endTime, int companyID = 0)
        {
            try
            {
                var request = new TRXBalanceQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryHistoryBalance")
                };

                Client.Connection.QueryHistoryBalance(request, fromTime, endTime, companyID);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryBalance]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
                // The return comes after logging, so a logging exception leads to 0 even though
                // the query has been sent.
                return request.RequestID;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return 0;
            }
        }
        #endregion 查询资金余额历史

        #region 查询抵押股票历史

        /// <summary>
        /// Returns true or false rather than the request ID, so the stamped ID is visible only in
        /// the log.
        /// </summary>
        public static bool QueryHistoryCollateralOrderReport(int AccountID, DateTime fromTime, DateTime endTime, int CompanyID = 0)
        {
            try
            {
                var request = new TRXOrderQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryHistoryCollateralOrderReport")
                };
                Client.Connection.QueryHistoryCollateralOrder(request, fromTime, endTime, CompanyID);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryCollateralOrderReport]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询信用资产历史

        /// <summary>
        /// History counterpart of QueryCreditAsset. The date range and CompanyID travel beside the
        /// request.
        /// </summary>
        public static bool QueryHistoryCreditAsset(int AccountID, DateTime fromTime, DateTime endTime, int CompanyID = 0)
        {
            try
            {
                var request = new TRXCreditAssetQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryHistoryCreditAsset")
                };
                Client.Connection.QueryHistoryCreditAsset(request, fromTime, endTime, CompanyID);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryCreditAsset]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion 查询信用资产历史

        #region 查询历史资金欠费

        /// <summary>
        /// Returns the stamped RequestID, or 0 through the fallthrough after the catch.
        /// </summary>
        public static long QueryHistoryCreditCashRepay(int accountID, DateTime fromTime, DateTime endTime, int companyID = 0)
        {
            try
            {
                var request = new TRXCreditCashQueryRequest
                {
                    RequestID = GetKey(methodName: "QueryHistoryCreditCashRepay"),
                    TradeUnit = accountID
                };
                Client.Connection.QueryHistoryCreditCashRepay(request, fromTime, endTime, companyID);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryCreditCashRepay]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
                // Reached only when both the send and the log succeed. Otherwise control falls to
                // the final return 0.
                return request.RequestID;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
            }
            return 0;
        }
        #endregion

        #region 查询历史证券欠费

        /// <summary>
        /// Returns a bool, unlike the cash-side history query, which returns the request ID.
        /// </summary>
        public static bool QueryHistoryCreditSecurityRepay(int accountID, DateTime fromTime, DateTime endTime, int companyID = 0)
        {
            try
            {
                var request = new TRXCreditSecurityQueryRequest
                {
                    RequestID = GetKey(methodName: "QueryHistoryCreditSecurityRepay"),
                    TradeUnit = accountID
                };
                Client.Connection.QueryHistoryCreditSecurityRepay(request, fromTime, endTime, companyID);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryCreditSecurityRepay]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 新股配发查询
        /// <summary>
        /// Returns the stamped ID, or 0 on any exception.
        /// </summary>
        public static long QueryHistoryNewStockMatchNORequest(DateTime fromTime, DateTime endTime, int tradeUnit = 0, int companyID = 0)
        {
            long requestID;
            try
            {
                requestID = GetKey(methodName: "QueryHistoryNewStockMatchNORequest");
                // Unlike QueryApplyingNewIPOResultRequest, this passes fromTime and endTime with
                // their time of day intact, not truncated with .Date.
                Client.Connection.QueryHistoryNewStockMatchNORequest(requestID, tradeUnit, fromTime, endTime, companyID);
                AppLog.ManageLogger.Info(() => $"[Client][{nameof(Client.Connection.QueryHistoryNewStockMatchNORequest)}]:requestID {requestID},tradeUnit {tradeUnit}");
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return 0;
            }
            return requestID;
        }
        #endregion

        #region QueryHistoryNonTradeableCashRecord
        /// <summary>
        /// Returns nothing, so callers cannot learn the stamped ID. Errors surface only as a Toast
        /// and a log entry.
        /// </summary>
        public static void QueryHistoryNonTradeableCashRecord(int accountId, DateTime startDate, DateTime endDate, int customerID)
        {
            long requestId;
            try
            {
                requestId = GetKey(methodName: "QueryHistoryNonTradeableCashRecord");
                Client.Connection.QueryHistoryNonTradeableCashRecord(requestId, accountId, startDate, endDate, customerID);
                // The logged object holds requestId, accountId, startDate and endDate, but not
                // customerID.
                AppLog.ManageLogger.Info(()
                    => $"[Client][{nameof(QueryHistoryNonTradeableCashRecord)}]:{JsonHelper.SwifterToJson(new { requestId, accountId, startDate, endDate }, Swifter.Json.JsonFormatterOptions.PrintFields)}");
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }
        #endregion

        #region 查询历史订单

        /// <summary>
        /// Returns the stamped RequestID for the history order query, or 0 if anything throws.
        /// </summary>
        public static long QueryHistoryOrders(int AccountID, DateTime fromTime, DateTime endTime, int companyID = 0)
        {
            try
            {
                var request = new TRXOrderQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryHistoryOrders")
                };

                Client.Connection.QueryHistoryOrders(request, fromTime, endTime, companyID);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryOrders]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
                return request.RequestID;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return 0;
            }
        }
        #endregion

        #region 查询异常成交历史

        public static long QueryUnusualTrade(int AccountID, int customerID, DateTime fromTime, DateTime endTime)
        {
            try
            {
                // The connection call below takes customerID before AccountID, the reverse of this
                // method's own parameter order.
                long requestID = GetKey(methodName: "QueryUnusualTrade");
                //@param  requestID  请求ID; tradeUnit  交易单元ID
                //@param  customerID 客户ID
                //@param  fromTime  query start time
                //@param  endTime query end time
                Client.Connection.QueryUnusualTradeRequest(requestID, customerID, AccountID, fromTime, endTime);
                AppLog.ManageLogger.Info(() => $"[Client][{nameof(QueryUnusualTrade)}]:{requestID}");
                return requestID;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return 0;
            }
        }
        #endregion

        #region 查询历史持仓

        /// <summary>
        /// Returns the stamped RequestID, or 0 on failure. The range and companyID are passed
        /// outside the request object.
        /// </summary>
        public static long QueryHistoryPosition(int AccountID, DateTime fromTime, DateTime endTime, int companyID = 0)
        {
            try
            {
                var request = new TRXPositionQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryHistoryPosition")
                };
                Client.Connection.QueryHistoryPosition(request, fromTime, endTime, companyID);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryPosition]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
                return request.RequestID;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return 0;
            }
        }
        #endregion

        #region 查询历史篮子委托
        /// <summary>
        /// Returns a bool. The date range, trade unit and customer are all carried inside the
        /// request object.
        /// </summary>
        public static bool QueryHistoryStrategyOrderReport(DateTime startDate, DateTime endDate, int tradeUnit, int customerID)
        {
            try
            {
                // No history flag is set on this request, so the sent FromTime and EndTime alone
                // bound the query.
                var requset = new TRXStrategyOrderQueryRequest
                {
                    RequestID = GetKey(methodName: "QueryHistoryStrategyOrderReport"),
                    FromTime = startDate,
                    EndTime = endDate,
                    TradeUnit = tradeUnit,
                    CustomerID = customerID
                };
                Client.Connection.QueryStrategyOrder(requset);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryStrategyOrderReport]"
                    + JsonHelper.SwifterToJson(requset, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region 查询历史成交

        /// <summary>
        /// Returns the stamped RequestID, or 0 through the fallthrough after the catch.
        /// </summary>
        public static long QueryHistoryTrade(int AccountID, DateTime fromTime, DateTime endTime, int companyID = 0)
        {
            try
            {
                var request = new TRXTradeQueryRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryHistoryTrade")
                };
                Client.Connection.QueryHistoryTrade(request, fromTime, endTime, companyID);
                AppLog.ManageLogger.Info(() => "[Client][QueryHistoryTrade]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
                return request.RequestID;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
            }
            return 0;
        }
        #endregion

        #region 查询借券申请信息

        /// <summary>
        /// isHistory defaults to true, so a caller must pass false to query current records. The
        /// range and customer go inside the request.
        /// </summary>
        public static long QueryRefApplyCompact(int AccountID, DateTime fromTime, DateTime endTime, int customerID = 0, bool isHistory = true)
        {
            try
            {
                var request = new TRXQueryRefApplyCompactRequest
                {
                    TradeUnit = AccountID,
                    RequestID = GetKey(methodName: "QueryRefApplyCompact"),
                    FromTime = fromTime,
                    EndTime = endTime,
                    CustomerID = customerID,
                    IsHistory = isHistory
                };
                Client.Connection.QueryRefApplyCompact(request);
                AppLog.ManageLogger.Info(() => "[Client][QueryRefApplyCompact]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
                return request.RequestID;
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
                Toast.Show(ex.Message);
            }
            return 0;
        }
        #endregion

        #region 查询指示单历史、实时

        /// <summary>
        /// 查询当天指示单订单状态
        /// </summary>
        /// <param name="userType">用户角色</param>
        /// <param name="queryType">查询类型</param>
        public static void QueryInstructionOrder(com.cytatix.jalratra.common.netcomm.proto.UserType userType, InstructioQueryType queryType)
        {
            // Builds a live query: IsHistory is false and no time range, customer or trade unit is
            // set. Only the user role and query type narrow it.
            try
            {
                var request = new TRXInstructionQueryRequest()
                {
                    RequestID = GetKey(methodName: "QueryInstructionOrder"),
                    UserType = userType,
                    IsHistory = false,
                    IsFromUI = true,
                    QueryType = queryType,
                };
                Client.Connection.QueryInstructionOrder(request);
                AppLog.TradeLogger.Info(() => "[Client][QueryInstructionOrder]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        /// <summary>
        /// 查询历史指示单订单状态
        /// </summary>
        public static long QueryInstructionOrderHistory(InstructioQueryType queryType, DateTime fromTime, DateTime endTime, int customerId = 0, int tradeUnit = 0)
        {
            try
            {
                // Both bounds are cut to midnight with .Date before sending. For example, an
                // endTime at 18:00 is sent as the start of that day.
                var request = new TRXInstructionQueryRequest()
                {
                    RequestID = GetKey(methodName: "QueryInstructionOrderHistory"),
                    IsHistory = true,
                    IsFromUI = true,
                    QueryType = queryType,
                    FromTime = fromTime.Date,
                    EndTime = endTime.Date,
                    CustomerID = customerId,
                    TradeUnit = tradeUnit,
                };
                Client.Connection.QueryInstructionOrder(request);
                // This logs under the same QueryInstructionOrder tag as the live query. The
                // serialized IsHistory field is what tells the two apart in the log.
                AppLog.TradeLogger.Info(() => "[Client][QueryInstructionOrder]:" + JsonHelper.SwifterToJson(request, Swifter.Json.JsonFormatterOptions.PrintFields));
                return request.RequestID;
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
            return 0;
        }
        #endregion
    }
}
