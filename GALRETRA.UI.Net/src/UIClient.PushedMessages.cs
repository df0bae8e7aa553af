/*
 * Routes server-pushed protobuf messages to the UI. UIClient_OnProtoMessageArrived tries each
 * known message type with an as cast and logs the match as pretty JSON. Where needed it maps the
 * message into a UI model (Mon_, EX_, Tra, TRX or Ex types, or this class's Parse methods). It
 * then publishes the result as a list through HttpChannel.PubMsg. Batch replies pass on their
 * IsLast, IsHistory and IsSuccess flags, and many show their Text in a toast on failure. Several
 * batch types publish their items for live pages but the whole envelope for history pages.
 * AccountChangingMsg instead queues follow-up queries keyed by account and symbol, then flips a
 * delay flag.
 */
using Google.Protobuf;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;

namespace GALRETRA.UI.Net
{
    public partial class UIClient
    {
        /// <summary>
        /// Handles every decoded server message. The blocks below are independent if statements
        /// with no else or return between them. So every cast runs for each message, and a message
        /// is handled by each block whose type it matches. Each block logs before it maps or
        /// publishes. The log text is passed as a lambda, so the JSON is built only when the logger
        /// invokes it.
        /// </summary>
        private void UIClient_OnProtoMessageArrived(object sender, IMessage e)
        {
            #region 网关层
            ///<summary>
            ///网关状态变更
            ///</summary>
            var ProcessMsg = e as ProcessMsg;
            // Every block follows the same shape: the as cast gives null for any other message
            // type, and then the whole block is skipped.
            if (ProcessMsg != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ProcessMsg]:" + JsonHelper.SwifterToJson(ProcessMsg, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single gateway status push is copied field by field into Mon_ProcessStatus,
                // the same model type the ProcessMsgList batch block publishes. So one subscriber
                // receives both live and batch gateway updates.
                Mon_ProcessStatus model = new Mon_ProcessStatus()
                {
                    Messages = ProcessMsg.Messages,
                    MsgTime = ProcessMsg.MsgTime.ToDateTimeExact(),
                    ProcessCode = ProcessMsg.ProcessCode,
                    ProcessStatus = ProcessMsg.ProcessStatus
                };
                // Uses the one-argument PubMsg overload, so no DataOp, last-page, history or
                // success arguments are passed for these single pushes.
                HttpChannel.PubMsg(new List<Mon_ProcessStatus> { model });
            }
            //子系统状态变更
            var intraSystemConnStatus = e as IntraSystemConnStatus;
            if (intraSystemConnStatus != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][IntraSystemConnStatus]:" + JsonHelper.SwifterToJson(intraSystemConnStatus, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Sub-system connection changes become Mon_ProcessConn. This single push converts
                // MsgTime with ToDateTime, while the IntraSystemConnStatusList batch block
                // converts it with ToDateTimeExact for the same model.
                Mon_ProcessConn model = new Mon_ProcessConn()
                {
                    LocalAddress = intraSystemConnStatus.LocalAddress,
                    Messages = intraSystemConnStatus.Messages,
                    MsgTime = intraSystemConnStatus.MsgTime.ToDateTime(),
                    ProcessCode = intraSystemConnStatus.ProcessCode,
                    RemoteAddress = intraSystemConnStatus.RemoteAddress,
                    RemoteProcessCode = intraSystemConnStatus.RemoteProcessCode,
                    Status = intraSystemConnStatus.Status
                };
                HttpChannel.PubMsg(new List<Mon_ProcessConn> { model });
            }
            //UI终端状态变更
            var userConnStatus = e as UserConnStatus;
            if (userConnStatus != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][UserConnStatus]:" + JsonHelper.SwifterToJson(userConnStatus, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Terminal connection status maps ClientId to ClientID and keeps the SessionToken;
                // the UserConnStatusList batch block builds the same model.
                Mon_ClientConn model = new Mon_ClientConn()
                {
                    ClientID = userConnStatus.ClientId,
                    LocalAddress = userConnStatus.LocalAddress,
                    MsgTime = userConnStatus.MsgTime.ToDateTimeExact(),
                    ProcessCode = userConnStatus.ProcessCode,
                    RemoteAddress = userConnStatus.RemoteAddress,
                    SessionToken = userConnStatus.SessionToken,
                    Status = userConnStatus.Status
                };
                HttpChannel.PubMsg(new List<Mon_ClientConn> { model });
            }
            ///<summary>
            ///UI定角：报警&账户连接状态变化
            ///</summary>
            var alertMessage = e as AlertMessage;
            if (alertMessage != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AlertMessage]:" + JsonHelper.SwifterToJson(alertMessage, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // This single alert copies MsgNo into MsgUID, while the AlertMessageList batch
                // block fills MsgUID from MsgId. The same alert can therefore reach subscribers
                // with different MsgUID values depending on which message carried it.
                Mon_AlertMsg model = new Mon_AlertMsg()
                {
                    Messages = alertMessage.Messages,
                    MsgLevel = alertMessage.MsgLevel,
                    MsgNo = alertMessage.MsgNo,
                    MsgTime = alertMessage.MsgTime.ToDateTimeExact(),
                    MsgUID = alertMessage.MsgNo,//暂用MsgNo替代
                    ProcessCategory = alertMessage.ProcessCategory,
                    ProcessCode = alertMessage.ProcessCode,
                };
                HttpChannel.PubMsg(new List<Mon_AlertMsg> { model });
            }
            ///<summary>
            ///自定义风控类通知
            ///</summary>
            var riskWarningMsg = e as RiskWarningMsg;
            if (riskWarningMsg != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][RiskWarningMsg]:" + JsonHelper.SwifterToJson(riskWarningMsg, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The single risk warning leaves MsgUID unset; only the RiskWarningMsgList
                // live-page mapping copies MsgId into it.
                Mon_RiskWarningMsg model = new Mon_RiskWarningMsg()
                {
                    Account = riskWarningMsg.Account,
                    ClientID = riskWarningMsg.ClientId,
                    ClOrdID = riskWarningMsg.ClOrdId,
                    MsgTime = riskWarningMsg.MsgTime.ToDateTimeExact(),
                    OrderID = riskWarningMsg.OrderId,
                    ProcessCode = riskWarningMsg.ProcessCode,
                    WarningMsg = riskWarningMsg.WarningMsg
                };
                HttpChannel.PubMsg(new List<Mon_RiskWarningMsg> { model });
            }
            ///<summary>
            ///账户连接状态变更
            ///</summary>
            var accountConnStateMsg = e as AccountConnStateMsg;
            if (accountConnStateMsg != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AccountConnStateMsg]:" + JsonHelper.SwifterToJson(accountConnStateMsg, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The server's ConnState field lands in the model's State, while AccountState
                // keeps its own name; the batch block uses the same mapping.
                Mon_AccountConn model = new Mon_AccountConn()
                {
                    Account = accountConnStateMsg.Account,
                    MsgTime = accountConnStateMsg.MsgTime.ToDateTimeExact(),
                    ProcessCode = accountConnStateMsg.ProcessCode,
                    RealAccount = accountConnStateMsg.RealAccount,
                    SessionToken = accountConnStateMsg.SessionToken,
                    AccountState = accountConnStateMsg.AccountState,
                    State = accountConnStateMsg.ConnState,
                    Text = accountConnStateMsg.Text
                };
                HttpChannel.PubMsg(new List<Mon_AccountConn> { model });
            }
            ///<summary>
            ///FIX链路状态变化
            ///</summary>
            var fixConnStateMsg = e as FIXConnStateMsg;
            if (fixConnStateMsg != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][FIXConnStateMsg]:" + JsonHelper.SwifterToJson(fixConnStateMsg, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // FIX link state maps SessionId to SessionID and publishes Mon_FixConnStatus, the
                // type the FIXConnStateMsgList batch also produces.
                Mon_FixConnStatus model = new Mon_FixConnStatus()
                {
                    ConnectionType = fixConnStateMsg.ConnectionType,
                    MsgTime = fixConnStateMsg.MsgTime.ToDateTimeExact(),
                    ProcessCode = fixConnStateMsg.ProcessCode,
                    SessionID = fixConnStateMsg.SessionId,
                    State = fixConnStateMsg.State,
                    Text = fixConnStateMsg.Text
                };
                HttpChannel.PubMsg(new List<Mon_FixConnStatus> { model });
            }
            #endregion
            #region 交易层
            ///<summary>
            ///实时行情握手响应
            ///</summary>
            var tradingHandshakeResponse = e as TradingHandshakeResponse;
            if (tradingHandshakeResponse != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][TradingHandshakeResponse]:" + JsonHelper.SwifterToJson(tradingHandshakeResponse, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The handshake reply is published as the protobuf object itself, with no UI model
                // in between.
                HttpChannel.PubMsg(new List<TradingHandshakeResponse> { tradingHandshakeResponse });
            }
            var accountChangingMsg = e as AccountChangingMsg;
            if (accountChangingMsg != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AccountChangingMsg]:" + JsonHelper.SwifterToJson(accountChangingMsg, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The queue object doubles as the lock. This relies on
                // GetQueue<AccountChangingMsg>() returning the same object on each call, so that
                // the check-then-add below cannot interleave with another thread doing the same.
                lock (GetQueue<AccountChangingMsg>())
                {
                var queue = GetQueue<AccountChangingMsg>();
                // The key is "Account|Symbol"; for example, account A1 with symbol 600000 gives
                // "A1|600000". If that key is already queued, nothing is added. A burst of changes
                // for one account and symbol therefore collapses into one stored set of queries,
                // and those lambdas keep the values of the first message they captured.
                if (!(queue.ContainsKey(string.Format("{0}|{1}", accountChangingMsg.Account, accountChangingMsg.Symbol))))
                    queue.Add(string.Format("{0}|{1}", accountChangingMsg.Account, accountChangingMsg.Symbol), new Action[] { new Action(() => HttpChannel.QueryPosition(accountChangingMsg.Account, accountChangingMsg.Symbol)),
                    new Action(() => HttpChannel.QueryMarginDebit(accountChangingMsg.Account,accountChangingMsg.Symbol)),
                    new Action(() => HttpChannel.QueryFinDebit(accountChangingMsg.Account,accountChangingMsg.Symbol)),
                    new Action(()=>HttpChannel.QueryAvailableLoaningSecurity(accountChangingMsg.Account,0))});
                }
                // Flips the flag instead of setting it, so each AccountChangingMsg changes its
                // value whatever it was before. The flip happens outside the lock, and it also
                // happens when the key was already queued.
                GetDelayNotification<AccountChangingMsg>().Value = !GetDelayNotification<AccountChangingMsg>().Value;
            }

            #endregion
            #region 监控

            ///<summary>
            ///网关状态变更(批量)
            ///</summary>
            var ProcessMsgList = e as ProcessMsgList;
            if (ProcessMsgList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ProcessMsgList]:" + JsonHelper.SwifterToJson(ProcessMsgList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A null Messages makes the null-conditional chain yield null, and that null list
                // is still passed to PubMsg below.
                List<Mon_ProcessStatus> mymsg = ProcessMsgList.Messages?.Select(i => new Mon_ProcessStatus()
                {
                    Messages = i.Messages,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    ProcessStatus = i.ProcessStatus
                }).ToList();
                // The eighth to tenth arguments carry the reply's IsLast, a fixed false for
                // history, and IsSuccess. The DataOp, source and other leading arguments stay null
                // or 0 for the monitoring batches.
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, ProcessMsgList.IsLast, false, ProcessMsgList.IsSuccess);
                // The failure toast runs after publishing, so subscribers still receive a failed
                // page before the user sees the server's Text.
                if (ProcessMsgList.IsSuccess == false) Toast.Show(ProcessMsgList.Text);
            }
            ///<summary>
            ///子系统状态变更
            ///</summary>
            var intraSystemConnStatusList = e as IntraSystemConnStatusList;
            if (intraSystemConnStatusList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][IntraSystemConnStatusList]:" + JsonHelper.SwifterToJson(intraSystemConnStatusList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Builds the same Mon_ProcessConn as the single IntraSystemConnStatus push, so one
                // subscriber receives both.
                List<Mon_ProcessConn> mymsg = intraSystemConnStatusList.Messages?.Select(i => new Mon_ProcessConn()
                {
                    LocalAddress = i.LocalAddress,
                    Messages = i.Messages,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    RemoteAddress = i.RemoteAddress,
                    RemoteProcessCode = i.RemoteProcessCode,
                    Status = i.Status
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, intraSystemConnStatusList.IsLast, false, intraSystemConnStatusList.IsSuccess);
                // Same rule as the other batches: the toast shows only when IsSuccess is false,
                // and the page has already been published.
                if (intraSystemConnStatusList.IsSuccess == false) Toast.Show(intraSystemConnStatusList.Text);
            }
            ///<summary>
            ///UI终端状态变更(批量)
            ///</summary>
            var userConnStatusList = e as UserConnStatusList;
            if (userConnStatusList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][UserConnStatusList]:" + JsonHelper.SwifterToJson(userConnStatusList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Batch terminal status builds Mon_ClientConn with the same field mapping as the
                // single UserConnStatus push.
                List<Mon_ClientConn> mymsg = userConnStatusList.Messages?.Select(i => new Mon_ClientConn()
                {
                    ClientID = i.ClientId,
                    LocalAddress = i.LocalAddress,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    RemoteAddress = i.RemoteAddress,
                    SessionToken = i.SessionToken,
                    Status = i.Status
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, userConnStatusList.IsLast, false, userConnStatusList.IsSuccess);
                if (userConnStatusList.IsSuccess == false) Toast.Show(userConnStatusList.Text);
            }
            ///<summary>
            ///UI定角：报警&账户连接状态变化
            ///</summary>
            var alertMessageList = e as AlertMessageList;
            if (alertMessageList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AlertMessageList]:" + JsonHelper.SwifterToJson(alertMessageList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // In the batch path MsgUID comes from MsgId, which differs from the single
                // AlertMessage push above.
                List<Mon_AlertMsg> mymsg = alertMessageList.Messages?.Select(i => new Mon_AlertMsg()
                {
                    Messages = i.Messages,
                    MsgLevel = i.MsgLevel,
                    MsgNo = i.MsgNo,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    MsgUID = i.MsgId,
                    ProcessCategory = i.ProcessCategory,
                    ProcessCode = i.ProcessCode,
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, alertMessageList.IsLast, false, alertMessageList.IsSuccess);
                if (alertMessageList.IsSuccess == false) Toast.Show(alertMessageList.Text);
            }
            ///<summary>
            ///账户连接状态变更
            ///</summary>
            var accountConnStateMsgList = e as AccountConnStateMsgList;
            if (accountConnStateMsgList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AccountConnStateMsgList]:" + JsonHelper.SwifterToJson(accountConnStateMsgList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Batch account connection status keeps the single-push mapping, with ConnState
                // again stored as State.
                List<Mon_AccountConn> mymsg = accountConnStateMsgList.Messages?.Select(i => new Mon_AccountConn()
                {
                    Account = i.Account,
                    AccountState = i.AccountState,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    RealAccount = i.RealAccount,
                    SessionToken = i.SessionToken,
                    State = i.ConnState,
                    Text = i.Text
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, accountConnStateMsgList.IsLast, false, accountConnStateMsgList.IsSuccess);
                if (accountConnStateMsgList.IsSuccess == false) Toast.Show(accountConnStateMsgList.Text);
            }
            ///<summary>
            ///FIX链路状态变化
            ///</summary>
            var fixConnStateMsgList = e as FIXConnStateMsgList;
            if (fixConnStateMsgList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][FIXConnStateMsgList]:" + JsonHelper.SwifterToJson(fixConnStateMsgList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Batch FIX link status uses the same mapping as the single FIXConnStateMsg block.
                List<Mon_FixConnStatus> mymsg = fixConnStateMsgList.Messages?.Select(i => new Mon_FixConnStatus()
                {
                    ConnectionType = i.ConnectionType,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    SessionID = i.SessionId,
                    State = i.State,
                    Text = i.Text
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, fixConnStateMsgList.IsLast, false, fixConnStateMsgList.IsSuccess);
                if (fixConnStateMsgList.IsSuccess == false) Toast.Show(fixConnStateMsgList.Text);
            }
            ///<summary>
            ///管理后台登录状态实时通知
            ///</summary>
            var clientLoginStatusList = e as ClientLoginStatusList;
            if (clientLoginStatusList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientLoginStatusList]:" + JsonHelper.SwifterToJson(clientLoginStatusList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Login status rows rename fields: ClientId becomes UserID, IsUI becomes UIUser,
                // and SessionToken becomes UserToken. LoginSite is parsed from its text by
                // ToObject<SiteInfo>(). An unmatched LoginStatus code falls back to the enum
                // default.
                var mymsg = clientLoginStatusList.Messages?.Select(i => new Mon_ClientLogin()
                {
                    UserID = i.ClientId,
                    LoginSite = i.LoginSite.ToObject<SiteInfo>(),
                    LoginStatus = i.LoginStatus.ToEnum<LoginStatus>().GetValueOrDefault(),
                    LoginTime = i.LoginTime.ToDateTimeExact(),
                    RandomFlag = i.RandomFlag,
                    UIUser = i.IsUI,
                    Remark = i.Remark,
                    UserToken = i.SessionToken
                }).ToList();
                // Login status pages carry IsLast and IsSuccess from the reply, with history fixed
                // to false.
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, clientLoginStatusList.IsLast, false, clientLoginStatusList.IsSuccess);
                if (clientLoginStatusList.IsSuccess == false) Toast.Show(clientLoginStatusList.Text);
            }
            ///<summary>
            ///自定义风控类通知(批量)
            ///<para>响应请求：查询自定义风控类通知列表(QueryRiskWarningMsgList)</para>
            ///<para>订阅消息：自定义风控类通知(RiskWarningMsg)</para>
            ///</summary>
            var riskWarningMsgList = e as RiskWarningMsgList;
            if (riskWarningMsgList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][RiskWarningMsgList]:" + JsonHelper.SwifterToJson(riskWarningMsgList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Live pages (IsHistory false) are flattened into Mon_RiskWarningMsg rows, the
                // same type single RiskWarningMsg pushes use. History pages are published as the
                // whole RiskWarningMsgList envelope with IsHistory passed through, so history
                // readers subscribe to a different type.
                if (!riskWarningMsgList.IsHistory)
                {
                    List<Mon_RiskWarningMsg> mymsg = riskWarningMsgList.Messages?.Select(i => new Mon_RiskWarningMsg()
                    {
                        Account = i.Account,
                        ClientID = i.ClientId,
                        ClOrdID = i.ClOrdId,
                        MsgTime = i.MsgTime.ToDateTimeExact(),
                        MsgUID = i.MsgId,
                        OrderID = i.OrderId,
                        ProcessCode = i.ProcessCode,
                        WarningMsg = i.WarningMsg
                    }).ToList();
                    HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, riskWarningMsgList.IsLast, false, riskWarningMsgList.IsSuccess);
                }
                else
                    HttpChannel.PubMsg(new List<RiskWarningMsgList> { riskWarningMsgList }, null, null, null, 0, null, null, riskWarningMsgList.IsLast, riskWarningMsgList.IsHistory, riskWarningMsgList.IsSuccess);
                // This toast check sits outside the if/else, so it covers both live and history
                // pages.
                if (riskWarningMsgList.IsSuccess == false) Toast.Show(riskWarningMsgList.Text);
            }
            ///<summary>
            ///证券列表响应
            ///</summary>
            var commonSecurityList = e as CommonSecurityList;
            if (commonSecurityList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][CommonSecurityList]:" + JsonHelper.SwifterToJson(commonSecurityList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // ParseStock is passed as a method group; a null Messages again gives a null list.
                List<EX_Stock> mymsg = commonSecurityList.Messages?.Select(ParseStock).ToList();
                // Passes DataOp.ADD and "DataCoach" in the third and sixth positions. This is the
                // only call here with an eleventh argument, the reply's SecuritySize.
                HttpChannel.PubMsg(mymsg, null, DataOp.ADD, null, 0, "DataCoach", null, commonSecurityList.IsLast, false, commonSecurityList.IsSuccess, commonSecurityList.SecuritySize);
                if (commonSecurityList.IsSuccess == false) Toast.Show(commonSecurityList.Text);
            }
            ///<summary>
            ///证券行情补充列表响应
            ///</summary>
            var commonSecurityMarketDataInfoList = e as CommonSecurityMarketDataInfoList;
            if (commonSecurityMarketDataInfoList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][CommonSecurityMarketDataInfoList]:" + JsonHelper.SwifterToJson(commonSecurityMarketDataInfoList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Market-data supplements are published as raw protobuf items, with no mapping and
                // no DataOp, unlike the stock list.
                var msglist = commonSecurityMarketDataInfoList.Messages.ToList();
                HttpChannel.PubMsg(msglist, null, null, null, 0, "DataCoach", null, commonSecurityMarketDataInfoList.IsLast, false, commonSecurityMarketDataInfoList.IsSuccess);
                if (commonSecurityMarketDataInfoList.IsSuccess == false) Toast.Show(commonSecurityMarketDataInfoList.Text);
            }
            ///<summary>
            ///融资融券证券配置信息列表查询
            ///</summary>
            var marginSecurityList = e as MarginSecurityList;
            if (marginSecurityList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][MarginSecurityList]:" + JsonHelper.SwifterToJson(marginSecurityList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Exchange is taken from the text after the last dot of SymbolWithSuffix; for
                // example, "600000.SH" yields "SH", which ToEnum then matches. A value it cannot
                // match falls back to the enum default, and a symbol with no dot uses the whole
                // string.
                List<EX_MarginSecurity> mymsg = marginSecurityList.Messages?.Select(i => new EX_MarginSecurity()
                {
                    Asset_Price = i.AssetPrice,
                    Destination = Utils.Convert(i.Destination),
                    Exchange = i.SymbolWithSuffix.Split('.').Last().ToEnum<Exchange>().GetValueOrDefault(),
                    Fin_Float_Ratio = i.FinancingFloatRatio,
                    Fin_Ratio = i.FinancingRatio,
                    Fin_Status = i.FinancingStatus,
                    MdSymbol = i.SymbolWithSuffix,
                    Slo_Float_Ratio = i.SecurityFloatRatio,
                    Slo_Ratio = i.SecurityRatio,
                    Slo_Status = i.SecurityStatus,
                    Symbol = i.Symbol,
                    TradingDay = Utils.ToDateTimeFromYYYYMMdd(i.TradingDay),
                    UpdateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(i.UpdateTime)
                }).ToList();
                // Margin security rows are published with ADD and the reply's IsLast and
                // IsSuccess.
                HttpChannel.PubMsg(mymsg, null, DataOp.ADD, null, 0, "DataCoach", null, marginSecurityList.IsLast, false, marginSecurityList.IsSuccess);
                if (marginSecurityList.IsSuccess == false) Toast.Show(marginSecurityList.Text);
            }
            ///<summary>
            ///ETF证券列表查询响应
            ///</summary>
            var etfList = e as ETFList;
            if (etfList != null)
            {
                // ETF lists are logged to ManageLogger under the label QuerySecuritiesInfo, not to
                // TradeLogger.
                AppLog.ManageLogger.Info(() => "[[Sever][QuerySecuritiesInfo]:" + JsonHelper.SwifterToJson(etfList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));

                // ParseETF also builds each ETF's basket legs, so one published item carries its
                // whole basket.
                List<EX_ETFSecurity> mymsg = etfList.Messages?.Select(ParseETF).ToList();
                HttpChannel.PubMsg(mymsg, null, DataOp.ADD, null, 0, "DataCoach", null, etfList.IsLast, false, etfList.IsSuccess);
                // A failed page toasts its Text. A successful page toasts the sync message only
                // when it is the last page and LoginInfo.IsLoginCompleted is already true, so a
                // last page that arrives before login completes shows nothing.
                if (etfList.IsSuccess == false) Toast.Show(etfList.Text);
                else if (etfList.IsLast && LoginInfo.IsLoginCompleted) Toast.Show("[ETF同步]完成");
            }
            ///<summary>
            ///成分券证券列表查询响应
            ///</summary>
            var clientCollateralSecurityList = e as ClientCollateralSecurityList;
            if (clientCollateralSecurityList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientCollateralSecurityList]:" + JsonHelper.SwifterToJson(clientCollateralSecurityList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Collateral securities are read from Reports, not Messages, and each is converted
                // by ParseCollateralSecurity.
                List<EX_CollateralSecurity> mymsg = clientCollateralSecurityList.Reports?.Select(ParseCollateralSecurity).ToList();
                HttpChannel.PubMsg(mymsg, null, DataOp.ADD, null, 0, "DataCoach", null, clientCollateralSecurityList.IsLast, false, clientCollateralSecurityList.IsSuccess);
                if (clientCollateralSecurityList.IsSuccess == false) Toast.Show(clientCollateralSecurityList.Text);
            }
            ///<summary>
            ///账户资金信息列表(响应)
            ///<para>作用：返回用户下所有账户的资金情况</para>
            ///</summary>
            var accountCashReportList = e as AccountCashReportList;
            if (accountCashReportList != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][AccountCashReportList]:" + JsonHelper.SwifterToJson(accountCashReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The cash report list is published as the whole envelope rather than its items,
                // with no DataOp.
                HttpChannel.PubMsg(new List<AccountCashReportList> { accountCashReportList }, null, null, null, 0, "DataCoach", null, accountCashReportList.IsLast, false, accountCashReportList.IsSuccess);
                if (accountCashReportList.IsSuccess == false) Toast.Show(accountCashReportList.Text);
            }
            ///<summary>
            ///银证转账请求记录列表查询响应
            ///</summary>
            var transferCashReportList = e as TransferCashReportList;
            if (transferCashReportList != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][TransferCashReportList]:" + JsonHelper.SwifterToJson(transferCashReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Text has every newline, space, tab and carriage return removed, including spaces
                // inside the text; for example, "a b\r\n" becomes "ab". Side, Currency and Status
                // are plain enum casts, so an unknown server number becomes an undefined value of
                // the UI enum rather than an error.
                List<TraFundTransferOrder> mymsg = transferCashReportList.Messages?.Select(i => new TraFundTransferOrder()
                {
                    Account = i.Account,
                    OrderId = i.OrderId,
                    Side = (Structs.TransferSide)i.Side,
                    Currency = (Structs.Currency)i.Currency,
                    Status = (Structs.TransferStatus)i.Status,
                    RequestId = i.RequestId,
                    Text = i.Text.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", ""),
                    TransactTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(i.TransactTime),
                    Amount = i.Amount
                }).ToList();
                // Transfer records go out without a DataOp, unlike the single TransferCashReport
                // push below, which uses ADD.
                HttpChannel.PubMsg(mymsg, null, null, null, 0, "DataCoach", null, transferCashReportList.IsLast, false, transferCashReportList.IsSuccess);
                if (transferCashReportList.IsSuccess == false) Toast.Show(transferCashReportList.Text);
            }
            ///<summary>
            ///日间不可取资金主动通知实时(批量)
            ///<para>响应请求：日间不可取资金主动通知查询(NonTradeableCashRecordReportListReq)</para>
            ///<para>订阅消息：日间不可取资金主动通知订阅 (NonTradeableCashRecordReportList)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var nonTradeableCashRecordReportList = e as NonTradeableCashRecordReportList;
            if (nonTradeableCashRecordReportList != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][NonTradeableCashRecordReportList]:" + JsonHelper.SwifterToJson(nonTradeableCashRecordReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Non-withdrawable cash records keep TransferType and BusinessType as received and
                // parse BusinessTime with the millisecond parser.
                List<TraFundTransferFlow> mymsg = nonTradeableCashRecordReportList.Messages?.Select(i => new TraFundTransferFlow()
                {
                    TransferType = i.TransferType,
                    Account = i.Account,
                    AvailableAmount = i.AvailableAmount,
                    Amount = i.Amount,
                    BusinessName = i.BusinessName,
                    Currency = (Structs.Currency)i.Currency,
                    BusinessType = i.BusinessType,
                    RecordId = i.RecordId,
                    BusinessTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(i.BusinessTime)
                }).ToList();
                // Passes the reply's IsHistory through, where most batch blocks send a fixed
                // false.
                HttpChannel.PubMsg(mymsg, null, null, null, 0, "DataCoach", null, nonTradeableCashRecordReportList.IsLast, nonTradeableCashRecordReportList.IsHistory, nonTradeableCashRecordReportList.IsSuccess);
                if (nonTradeableCashRecordReportList.IsSuccess == false) Toast.Show(nonTradeableCashRecordReportList.Text);
            }
            ///<summary>
            ///银证转账请求结果(返回)
            ///<para>作用：银行端入账成功后系统执行资金划拨时会推此消息</para>
            ///</summary>
            var transferCashReport = e as TransferCashReport;
            if (transferCashReport != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][TransferCashReport]:" + JsonHelper.SwifterToJson(transferCashReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single transfer result becomes one TraFundTransferOrder, the model the list
                // reply also uses. It carries the same whitespace stripping and is published with
                // ADD and fixed flags: last true, history false, success true, whatever the report
                // says.
                HttpChannel.PubMsg(new List<TraFundTransferOrder> {
                    new TraFundTransferOrder()
                    {
                        Account = transferCashReport.Account,
                        OrderId = transferCashReport.OrderId,
                        Side=(Structs.TransferSide)transferCashReport.Side,
                        Currency=(Structs.Currency)transferCashReport.Currency,
                        Status=(Structs.TransferStatus)transferCashReport.Status,
                        RequestId=transferCashReport.RequestId,
                        Text=transferCashReport.Text.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", ""),
                        TransactTime=Utils.ToDateTimeFromyyyyMMddHHmmssfff(transferCashReport.TransactTime),
                        Amount=transferCashReport.Amount
                    }
                }, null, DataOp.ADD, null, 0, "DataCoach", null, true, false, true);
            }
            ///<summary>
            ///客户未完成定单查询响应
            ///</summary>
            var clientUnfinishedOrderList = e as ClientUnfinishedOrderList;
            if (clientUnfinishedOrderList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientUnfinishedOrderList]:" + JsonHelper.SwifterToJson(clientUnfinishedOrderList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Unfinished orders are published raw from Reports, with ADD and the reply's
                // IsHistory.
                HttpChannel.PubMsg(clientUnfinishedOrderList.Reports.ToList(), null, DataOp.ADD, null, 0, "DataCoach", null, clientUnfinishedOrderList.IsLast, clientUnfinishedOrderList.IsHistory, clientUnfinishedOrderList.IsSuccess);
                if (clientUnfinishedOrderList.IsSuccess == false) Toast.Show(clientUnfinishedOrderList.Text);
            }
            ///<summary>
            ///ETF成交信息列表查询响应
            ///</summary>
            var etfTradedInfoList = e as ETFTradedInfoList;
            if (etfTradedInfoList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ETFTradedInfoList]:" + JsonHelper.SwifterToJson(etfTradedInfoList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // ETF trade records are published unmapped, with history fixed to false.
                HttpChannel.PubMsg(etfTradedInfoList.Messages.ToList(), null, null, null, 0, "DataCoach", null, etfTradedInfoList.IsLast, false, etfTradedInfoList.IsSuccess);
                if (etfTradedInfoList.IsSuccess == false) Toast.Show(etfTradedInfoList.Text);
            }
            ///<summary>
            ///ETF统一申赎
            ///响应请求：ETF统一申赎响应(ETFCreation)
            ///<para>订阅消息：不涉及</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var etfCreationTradeRecordList = e as ETFCreationTradeRecordList;
            if (etfCreationTradeRecordList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ETFCreationTradeRecordList]:" + JsonHelper.SwifterToJson(etfCreationTradeRecordList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // ETF creation and redemption records are published raw in the same way, with a
                // failure toast afterwards.
                HttpChannel.PubMsg(etfCreationTradeRecordList.Messages.ToList(), null, null, null, 0, "DataCoach", null, etfCreationTradeRecordList.IsLast, false, etfCreationTradeRecordList.IsSuccess);
                if (etfCreationTradeRecordList.IsSuccess == false) Toast.Show(etfCreationTradeRecordList.Text);
            }
            ///<summary>
            ///股东会列表查询响应
            ///</summary>
            var shareholderMeetingList = e as ShareholderMeetingList;
            if (shareholderMeetingList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ShareholderMeetingList]:" + JsonHelper.SwifterToJson(shareholderMeetingList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Begin, end and register dates all go through the yyyyMMdd parser. The list is
                // built inline in the PubMsg call, and a null Meetings publishes null.
                HttpChannel.PubMsg(shareholderMeetingList.Meetings?.Select(i => new EX_Meeting()
                {
                    BeginDate = Utils.ToDateTimeFromYYYYMMdd(i.BeginDate),
                    CompanyCode = i.CompanyCode,
                    CompanyName = i.CompanyName,
                    Destination = Utils.Convert(i.Destination),
                    EndDate = Utils.ToDateTimeFromYYYYMMdd(i.EndDate),
                    MeetingName = i.MeetingName,
                    MeetingSequence = i.MeetingSequence,
                    MeetingType = i.MeetingType,
                    RegisterDate = Utils.ToDateTimeFromYYYYMMdd(i.RegisterDate)
                }).ToList(), null, null, null, 0, "DataCoach", null, shareholderMeetingList.IsLast, false, shareholderMeetingList.IsSuccess);
                if (shareholderMeetingList.IsSuccess == false) Toast.Show(shareholderMeetingList.Text);
            }
            ///<summary>
            ///会议议案列表查询响应
            ///</summary>
            var meetingProposalList = e as MeetingProposalList;
            if (meetingProposalList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][MeetingProposalList]:" + JsonHelper.SwifterToJson(meetingProposalList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // VoteType goes through ToEnum<ProposalType>() and becomes the enum default when
                // it does not match.
                HttpChannel.PubMsg(meetingProposalList.Proposals?.Select(i => new EX_Vote()
                {
                    Destination = Utils.Convert(i.Destination),
                    MeetingSequence = i.MeetingSequence,
                    NumControl = i.NumControl,
                    ProposalCode = i.ProposalCode,
                    ProposalName = i.ProposalName,
                    ProposalRelation = i.ProposalRelation,
                    VoteCode = i.VoteCode,
                    VoteType = i.VoteType.ToEnum<ProposalType>().GetValueOrDefault()
                }).ToList(), null, null, null, 0, "DataCoach", null, meetingProposalList.IsLast, false, meetingProposalList.IsSuccess);
                if (meetingProposalList.IsSuccess == false) Toast.Show(meetingProposalList.Text);
            }
            var refApplyCompactList = e as RefApplyCompactList;
            if (refApplyCompactList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][MeetingProposalList]:" + JsonHelper.SwifterToJson(refApplyCompactList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Publishes twice. First goes the whole RefApplyCompactList envelope, then, when
                // Messages is present, its items as a separate list with the same flags, so
                // subscribers of either type see this reply.
                HttpChannel.PubMsg(new List<RefApplyCompactList> { refApplyCompactList }, null, null, null, 0, "DataCoach", null, refApplyCompactList.IsLast, false, refApplyCompactList.IsSuccess);
                if (refApplyCompactList.Messages != null)
                    HttpChannel.PubMsg(refApplyCompactList.Messages.ToList(), null, null, null, 0, "DataCoach", null, refApplyCompactList.IsLast, false, refApplyCompactList.IsSuccess);
            }
            ///<summary>
            ///发起日估指标计算结果查询响应
            ///</summary>
            var realNavInfoList = e as RealNavInfoList;
            if (realNavInfoList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][RealNavInfoList]:" + JsonHelper.SwifterToJson(realNavInfoList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Each entry becomes a TRXRealNavInfo tagged with the list's ProductId, and the
                // list is sorted ascending by NavTime before publishing. For example, NavTime
                // values 3, 1, 2 go out as 1, 2, 3. OrderBy is stable, so entries with equal times
                // keep the server's order.
                HttpChannel.PubMsg(realNavInfoList.Proposals.Select(i => new TRXRealNavInfo(realNavInfoList.ProductId, i.Nav, i.NavTime)).OrderBy(i => i.NavTime).ToList(), null, null, null, 0, "DataCoach", null, realNavInfoList.IsLast, false, realNavInfoList.IsSuccess);
            }
            ///<summary>
            ///期权策略查询响应
            ///</summary>
            var optionStrategyList = e as OptionStrategyList;
            if (optionStrategyList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionStrategyList]:" + JsonHelper.SwifterToJson(optionStrategyList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Option strategies are published raw, with IsHistory passed through.
                HttpChannel.PubMsg(optionStrategyList.Messages.ToList(), null, null, null, 0, "DataCoach", null, optionStrategyList.IsLast, optionStrategyList.IsHistory, optionStrategyList.IsSuccess);
            }
            ///<summary>
            ///期权账户信息实时通知(单条)
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：期权账户信息实时通知订阅(OptionAsset)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionAsset = e as OptionAsset;
            if (optionAsset != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionAsset]:" + JsonHelper.SwifterToJson(optionAsset, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single option asset is wrapped in OptionAssetEx, the model live
                // OptionAssetList pages also publish.
                HttpChannel.PubMsg(new List<OptionAssetEx>() { new OptionAssetEx(optionAsset) });
            }
            ///<summary>
            ///期权账户信息实时通知(批量)
            ///响应请求：查询期权账户信息列表 (QueryOptionAssetList)
            ///<para>订阅消息：期权账户信息实时通知订阅(OptionAsset)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionAssetList = e as OptionAssetList;
            if (optionAssetList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionAssetList]:" + JsonHelper.SwifterToJson(optionAssetList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<OptionAssetEx> optionAssetIces = new List<OptionAssetEx>();
                // Every item is wrapped in OptionAssetEx before the history check; an empty
                // Messages gives an empty list.
                optionAssetList.Messages.ToList().ForEach(x => optionAssetIces.Add(new OptionAssetEx(x)));
                // Live pages publish the wrapped OptionAssetEx list. History pages publish the raw
                // OptionAssetList envelope with IsHistory true, so they reach a different
                // subscriber type.
                if (!optionAssetList.IsHistory)
                {
                    HttpChannel.PubMsg(optionAssetIces, null, null, null, 0, "DataCoach", null, optionAssetList.IsLast, optionAssetList.IsHistory, optionAssetList.IsSuccess);
                }
                else
                {
                    HttpChannel.PubMsg(new List<OptionAssetList> { optionAssetList }, null, null, null, 0, "DataCoach", null, optionAssetList.IsLast, optionAssetList.IsHistory, optionAssetList.IsSuccess);
                }
            }
            ///<summary>
            ///期权组合头寸通知(批量)
            ///响应请求：查询期权组合头寸列表(QueryOptionCombinationPositionlist)
            ///<para>订阅消息：期权组合头寸通知(OptionCombinationPosition)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionCombinationPositionList = e as OptionCombinationPositionList;
            if (optionCombinationPositionList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCombinationPositionList]:" + JsonHelper.SwifterToJson(optionCombinationPositionList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<OptionCombinationPositionEx> optionCombinationPositionIces = new List<OptionCombinationPositionEx>();
                // Unlike option assets, combination positions are always published as wrapped
                // items, with IsHistory passed as an argument instead of deciding what gets
                // published.
                optionCombinationPositionList.Messages.ToList().ForEach(x => optionCombinationPositionIces.Add(new OptionCombinationPositionEx(x)));
                HttpChannel.PubMsg(optionCombinationPositionIces, null, null, null, 0, "DataCoach", null, optionCombinationPositionList.IsLast, optionCombinationPositionList.IsHistory, optionCombinationPositionList.IsSuccess);
            }
            ///<summary>
            ///期权组合头寸通知(单条)
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：期权组合头寸通知(OptionCombinationPosition)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionCombinationPosition = e as OptionCombinationPosition;
            if (optionCombinationPosition != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCombinationPosition]:" + JsonHelper.SwifterToJson(optionCombinationPosition, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single combination position uses the same OptionCombinationPositionEx wrapper,
                // so list and push reach one subscriber.
                HttpChannel.PubMsg(new List<OptionCombinationPositionEx>() { new OptionCombinationPositionEx(optionCombinationPosition) });
            }
            ///<summary>
            ///期权备兑拆分(SplitOptionCoveredSecurities)
            ///<para>订阅消息：期权备兑拆分订阅(OptionStrategyCombinationSplitOrderReportList)...</para>
            ///响应请求(X13004)：备兑数量拆分确认响应(OptionStrategyCombinationSplitCnf)
            ///<para>订阅消息：期权备兑拆分订阅(OptionStrategyCombinationSplitReport)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionStrategyCombinationSplitOrderReportList = e as OptionStrategyCombinationSplitOrderReportList;
            if (optionStrategyCombinationSplitOrderReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionStrategyCombinationSplitOrderReportList]:" + JsonHelper.SwifterToJson(optionStrategyCombinationSplitOrderReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Split order reports are published raw, with history fixed to false.
                HttpChannel.PubMsg(optionStrategyCombinationSplitOrderReportList.Messages.ToList(), null, null, null, 0, "DataCoach", null, optionStrategyCombinationSplitOrderReportList.IsLast, false, optionStrategyCombinationSplitOrderReportList.IsSuccess);
            }
            ///<summary>
            ///期权备兑拆分(SplitOptionCoveredSecurities)
            ///<para>订阅消息：期权备兑拆分订阅(OptionStrategyCombinationSplitReport)</para>
            ///</summary>
            var optionStrategyCombinationSplitReport = e as OptionStrategyCombinationSplitReport;
            if (optionStrategyCombinationSplitReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionStrategyCombinationSplitReport]:" + JsonHelper.SwifterToJson(optionStrategyCombinationSplitReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single split report is published raw through the one-argument overload.
                HttpChannel.PubMsg(new List<OptionStrategyCombinationSplitReport>() { optionStrategyCombinationSplitReport });
            }
            ///<summary>
            ///期权备兑锁定实时通知(批量)
            ///<para>响应请求：期权备兑锁定记录列表查询(QueryOptionCoveredSecuritieslist)</para>
            ///<para>订阅消息：期权备兑锁定通知订阅(QueryOptionCoveredSecuritieslist)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionCoveredSecuritiesTransferReportList = e as OptionCoveredSecuritiesTransferReportList;
            if (optionCoveredSecuritiesTransferReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCoveredSecuritiesTransferReportList]:" + JsonHelper.SwifterToJson(optionCoveredSecuritiesTransferReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Transfer reports are sorted ascending by TransactTime before publishing, and
                // IsHistory is passed through.
                HttpChannel.PubMsg(optionCoveredSecuritiesTransferReportList.Messages.OrderBy(x => x.TransactTime).ToList(), null, null, null, 0, "DataCoach", null, optionCoveredSecuritiesTransferReportList.IsLast, optionCoveredSecuritiesTransferReportList.IsHistory, optionCoveredSecuritiesTransferReportList.IsSuccess);
            }
            ///<summary>
            ///期权备兑锁定实时通知(单条)
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：期权备兑锁定实时通知订阅(OptionCoveredSecuritiesTransferReport)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var coveredSecuritiesFrozenReport = e as CoveredSecuritiesFrozenReport;
            if (coveredSecuritiesFrozenReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][CoveredSecuritiesFrozenReport]:" + JsonHelper.SwifterToJson(coveredSecuritiesFrozenReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single frozen-securities report is published raw through the one-argument
                // overload.
                HttpChannel.PubMsg(new List<CoveredSecuritiesFrozenReport>() { coveredSecuritiesFrozenReport });
            }
            ///<summary>
            ///期权备兑查询响应
            ///</summary>
            var optionCoveredSecuritiesReportList = e as OptionCoveredSecuritiesReportList;
            if (optionCoveredSecuritiesReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCoveredSecuritiesReportList]:" + JsonHelper.SwifterToJson(optionCoveredSecuritiesReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Covered securities reports are published raw, with IsHistory passed through.
                HttpChannel.PubMsg(optionCoveredSecuritiesReportList.Messages.ToList(), null, null, null, 0, "DataCoach", null, optionCoveredSecuritiesReportList.IsLast, optionCoveredSecuritiesReportList.IsHistory, optionCoveredSecuritiesReportList.IsSuccess);
            }
            ///<summary>
            ///期权行权欠款账户汇总查询响应
            ///<para>响应请求：QueryOptionExerciseDebtReport</para>
            ///</summary>
            var optionExerciseDebtReportList = e as OptionExerciseDebtReportList;
            if (optionExerciseDebtReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseDebtReportList]:" + JsonHelper.SwifterToJson(optionExerciseDebtReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Starts from an empty list, so a null Messages publishes an empty list instead of
                // null, unlike the blocks that use Messages?.Select.
                List<OptionExerciseDebtReportEx> messages = new List<OptionExerciseDebtReportEx>();
                if (optionExerciseDebtReportList.Messages != null)
                {
                    optionExerciseDebtReportList.Messages.ToList().ForEach(x => messages.Add(new OptionExerciseDebtReportEx(x)));
                }
                HttpChannel.PubMsg(messages, null, null, null, 0, "DataCoach", null, optionExerciseDebtReportList.IsLast, optionExerciseDebtReportList.IsHistory, optionExerciseDebtReportList.IsSuccess);
            }
            ///<summary>
            ///期权组合行权实时通知(批量)
            ///<para>响应请求：期权组合行权记录查询(QueryOptionCombinationExerciseReportlist)</para>
            ///<para>订阅消息：期权组合行权通知订阅(OptionCombinationExerciseReport)</para>
            ///</summary>
            var optionCombinationExerciseReportList = e as OptionCombinationExerciseReportList;
            if (optionCombinationExerciseReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCombinationExerciseReportList]:" + JsonHelper.SwifterToJson(optionCombinationExerciseReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A null Messages becomes an empty list; otherwise the items are sorted ascending
                // by TransactTime.
                List<OptionCombinationExerciseReport> mylist = null;
                if (optionCombinationExerciseReportList.Messages != null)
                    mylist = optionCombinationExerciseReportList.Messages.OrderBy(x => x.TransactTime).ToList();
                else
                    mylist = new List<OptionCombinationExerciseReport>();
                HttpChannel.PubMsg(mylist, null, null, null, 0, "DataCoach", null, optionCombinationExerciseReportList.IsLast, optionCombinationExerciseReportList.IsHistory, optionCombinationExerciseReportList.IsSuccess);
            }
            ///<summary>
            ///期权组合行权实时通知(单条)
            ///</summary>
            var optionCombinationExerciseReport = e as OptionCombinationExerciseReport;
            if (optionCombinationExerciseReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCombinationExerciseReport]:" + JsonHelper.SwifterToJson(optionCombinationExerciseReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single combination exercise report is published raw, the same type as the
                // batch items above.
                HttpChannel.PubMsg(new List<OptionCombinationExerciseReport>() { optionCombinationExerciseReport });
            }
            ///<summary>
            ///期权行权交收实时通知(批量)
            ///<para>响应请求：期权行权交收记录列表查询(QueryOptionDeliveryRecordlist)</para>
            ///<para>订阅消息：期权行权交收实时通知订阅(OptionDelivery)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionExerciseDeliveryReportList = e as OptionExerciseDeliveryReportList;
            if (optionExerciseDeliveryReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseDeliveryReportList]:" + JsonHelper.SwifterToJson(optionExerciseDeliveryReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Delivery reports are published raw, with IsHistory passed through.
                HttpChannel.PubMsg(optionExerciseDeliveryReportList.Messages.ToList(), null, null, null, 0, "DataCoach", null, optionExerciseDeliveryReportList.IsLast, optionExerciseDeliveryReportList.IsHistory, optionExerciseDeliveryReportList.IsSuccess);
            }
            ///<summary>
            ///期权行权交收实时通知(批量)
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：期权行权交收实时通知订阅(OptionExerciseDeliveryReport)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionExerciseDeliveryReport = e as OptionExerciseDeliveryReport;
            if (optionExerciseDeliveryReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseDeliveryReport]:" + JsonHelper.SwifterToJson(optionExerciseDeliveryReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single delivery report is published raw through the one-argument overload.
                HttpChannel.PubMsg(new List<OptionExerciseDeliveryReport>() { optionExerciseDeliveryReport });
            }
            ///<summary>
            ///期权行权指派查现响应
            ///<para>订阅消息：期权行权指派实时通知订阅(OptionExerciseAssignReport)</para>
            ///响应请求(X15003)：指派记录列表查询(QueryOptionExerciseAssignReportList)
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var optionExerciseAssignReportList = e as OptionExerciseAssignReportList;
            if (optionExerciseAssignReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseAssignReportList]:" + JsonHelper.SwifterToJson(optionExerciseAssignReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // As with the debt reports, a null Messages gives an empty published list; each
                // item is wrapped in OptionExerciseAssignReportEx.
                List<OptionExerciseAssignReportEx> optionExerciseAssignReportExList = new List<OptionExerciseAssignReportEx>();
                if (optionExerciseAssignReportList.Messages != null)
                {
                    optionExerciseAssignReportList.Messages.ToList().ForEach(x => optionExerciseAssignReportExList.Add(new OptionExerciseAssignReportEx(x)));
                }
                HttpChannel.PubMsg(optionExerciseAssignReportExList, null, null, null, 0, "DataCoach", null, optionExerciseAssignReportList.IsLast, optionExerciseAssignReportList.IsHistory, optionExerciseAssignReportList.IsSuccess);
            }
            ///<summary>
            ///期权备兑行权置换实时通知(单条)
            ///</summary>
            var optionExerciseAssignReport = e as OptionExerciseAssignReport;
            if (optionExerciseAssignReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseAssignReport]:" + JsonHelper.SwifterToJson(optionExerciseAssignReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single assignment push uses the same Ex wrapper as the list reply, so both
                // reach one subscriber.
                HttpChannel.PubMsg(new List<OptionExerciseAssignReportEx>() { new OptionExerciseAssignReportEx(optionExerciseAssignReport) });
            }
            ///<summary>
            ///期权行权置换通知
            ///</summary>
            var optionExerciseGapReport = e as OptionExerciseGapReport;
            if (optionExerciseGapReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseGapReport]:" + JsonHelper.SwifterToJson(optionExerciseGapReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single gap report is wrapped in OptionExerciseGapReportEx, matching the list
                // reply below.
                HttpChannel.PubMsg(new List<OptionExerciseGapReportEx>() { new OptionExerciseGapReportEx(optionExerciseGapReport) });
            }
            ///<summary>
            ///期权行权置换查询响应
            ///</summary>
            var optionExerciseGapReportList = e as OptionExerciseGapReportList;
            if (optionExerciseGapReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseGapReportList]:" + JsonHelper.SwifterToJson(optionExerciseGapReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Empty-list rule again: with no Messages an empty OptionExerciseGapReportEx list
                // is published.
                List<OptionExerciseGapReportEx> mylist = new List<OptionExerciseGapReportEx>();
                if (optionExerciseGapReportList.Messages != null)
                {
                    optionExerciseGapReportList.Messages.ToList().ForEach(x => mylist.Add(new OptionExerciseGapReportEx(x)));
                }
                HttpChannel.PubMsg(mylist, null, null, null, 0, "DataCoach", null, optionExerciseGapReportList.IsLast, optionExerciseGapReportList.IsHistory, optionExerciseGapReportList.IsSuccess);
            }
            ///<summary>
            ///期权备兑可划转证券列表查询响应
            ///</summary>
            var optionCoveredTransferAvailableSecurityList = e as OptionCoveredTransferAvailableSecurityList;
            if (optionCoveredTransferAvailableSecurityList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCoveredSecuritiesList]:" + JsonHelper.SwifterToJson(optionCoveredTransferAvailableSecurityList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Transferable covered securities are published raw, with history fixed to false.
                HttpChannel.PubMsg(optionCoveredTransferAvailableSecurityList.Messages.ToList(), null, null, null, 0, "DataCoach", null, optionCoveredTransferAvailableSecurityList.IsLast, false, optionCoveredTransferAvailableSecurityList.IsSuccess);
            }
            ///<summary>
            ///新股配额信息查询响应
            ///</summary>
            var ipoQuotaList = e as IPOQuotaList;
            if (ipoQuotaList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][IPOQuotaList]:" + JsonHelper.SwifterToJson(ipoQuotaList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // IPO quota items are published raw, with IsHistory passed through.
                HttpChannel.PubMsg(ipoQuotaList.Messages.ToList(), null, null, null, 0, "DataCoach", null, ipoQuotaList.IsLast, ipoQuotaList.IsHistory, ipoQuotaList.IsSuccess);
            }
            ///<summary>
            ///IPO证券信息通知订阅(单条推送)/响应请求(X43003)：新股证券信息查询响应(IPOSecurityList)
            ///</summary>
            var ipoSecurityList = e as IPOSecurityList;
            if (ipoSecurityList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][IPOSecurityList]:" + JsonHelper.SwifterToJson(ipoSecurityList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // IPO security items are published raw in the same way.
                HttpChannel.PubMsg(ipoSecurityList.Messages.ToList(), null, null, null, 0, "DataCoach", null, ipoSecurityList.IsLast, ipoSecurityList.IsHistory, ipoSecurityList.IsSuccess);
            }
            //新股中签结果通知
            var applyingNewStockIPOResultList = e as ApplyingNewStockIPOResultList;
            if (applyingNewStockIPOResultList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ApplyingNewStockIPOResultList]:" + JsonHelper.SwifterToJson(applyingNewStockIPOResultList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Lottery results are published as the whole envelope, not its items.
                HttpChannel.PubMsg(new List<ApplyingNewStockIPOResultList>() { applyingNewStockIPOResultList }, null, null, null, 0, "DataCoach", null, applyingNewStockIPOResultList.IsLast, applyingNewStockIPOResultList.IsHistory, applyingNewStockIPOResultList.IsSuccess);
            }
            //网下申购下发
            var historyNewStockMatchNOList = e as HistoryNewStockMatchNOList;
            if (historyNewStockMatchNOList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][HistoryNewStockMatchNOList]:" + JsonHelper.SwifterToJson(historyNewStockMatchNOList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));

                // Offline subscription records are also published as the whole envelope.
                HttpChannel.PubMsg(new List<HistoryNewStockMatchNOList>() { historyNewStockMatchNOList }, null, null, null, 0, "DataCoach", null, historyNewStockMatchNOList.IsLast, historyNewStockMatchNOList.IsHistory, historyNewStockMatchNOList.IsSuccess);
            }
            #region 录入指令(送审版)
            ///<summary>
            ///指令订单推送订阅
            ///<para>订阅消息：统一指令订单推送订阅(InstructionOrderInfo)</para>
            ///响应请求(X19001)：录入指令订单请求响应(InstructionOrderInfo)
            ///</summary>
            var instructionOrder = e as InstructionOrder;
            if (instructionOrder != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][InstructionOrder]:" + JsonHelper.SwifterToJson(instructionOrder, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single instruction order is published raw through the one-argument overload.
                HttpChannel.PubMsg(new List<InstructionOrder>() { instructionOrder });
            }
            ///<summary>
            ///指令篮子推送
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：指令篮子推送</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var instructionBasket = e as InstructionBasket;
            if (instructionBasket != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][InstructionBasket]:" + JsonHelper.SwifterToJson(instructionBasket, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single instruction basket is published raw in the same way.
                HttpChannel.PubMsg(new List<InstructionBasket>() { instructionBasket });
            }
            ///<summary>
            ///客户指令订单报告列表
            ///<para>响应请求：X19095</para>
            ///<para>订阅消息：客户指令订单报告列表</para>
            ///</summary>
            var clientInstructionReportList = e as ClientInstructionReportList;
            if (clientInstructionReportList != null)
            {
                // Live pages publish the Orders items. History pages publish the whole envelope
                // with IsHistory true, so live and history data reach different subscriber types.
                if (clientInstructionReportList.IsHistory == false)
                {
                    AppLog.TradeLogger.Info(() => "[[Sever][ClientInstructionReportList]:" + JsonHelper.SwifterToJson(clientInstructionReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                    HttpChannel.PubMsg(clientInstructionReportList.Orders.ToList(), null, null, null, 0, "DataCoach", null, clientInstructionReportList.IsLast, clientInstructionReportList.IsHistory, clientInstructionReportList.IsSuccess);
                }
                else
                {
                    AppLog.TradeLogger.Info(() => "[[Sever][ClientInstructionReportList]:" + JsonHelper.SwifterToJson(clientInstructionReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                    HttpChannel.PubMsg(new List<ClientInstructionReportList>() { clientInstructionReportList }, null, null, null, 0, "DataCoach", null, clientInstructionReportList.IsLast, clientInstructionReportList.IsHistory, clientInstructionReportList.IsSuccess);
                }
            }
            ///<summary>
            ///客户指令篮子报告列表
            ///<para>响应请求：X19097</para>
            ///<para>订阅消息：客户指令篮子报告列表</para>
            ///</summary>
            var clientInstructionBasketReportList = e as ClientInstructionBasketReportList;
            if (clientInstructionBasketReportList != null)
            {
                // Same split as the instruction reports: live pages publish Baskets, history pages
                // publish the envelope.
                if (clientInstructionBasketReportList.IsHistory == false)
                {
                    AppLog.TradeLogger.Info(() => "[[Sever][ClientInstructionBasketReportList]:" + JsonHelper.SwifterToJson(clientInstructionBasketReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                    HttpChannel.PubMsg(clientInstructionBasketReportList.Baskets.ToList(), null, null, null, 0, "DataCoach", null, clientInstructionBasketReportList.IsLast, clientInstructionBasketReportList.IsHistory, clientInstructionBasketReportList.IsSuccess);
                }
                else
                {
                    AppLog.TradeLogger.Info(() => "[[Sever][ClientInstructionBasketReportList]:" + JsonHelper.SwifterToJson(clientInstructionBasketReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                    HttpChannel.PubMsg(new List<ClientInstructionBasketReportList>() { clientInstructionBasketReportList }, null, null, null, 0, "DataCoach", null, clientInstructionBasketReportList.IsLast, clientInstructionBasketReportList.IsHistory, clientInstructionBasketReportList.IsSuccess);
                }
            }
            ///<summary>
            ///指令名称拒绝推送
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：指令拒绝通知</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var instructionActionReject = e as InstructionActionReject;
            if (instructionActionReject != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][InstructionActionReject]:" + JsonHelper.SwifterToJson(instructionActionReject, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // An instruction rejection is published raw through the one-argument overload.
                HttpChannel.PubMsg(new List<InstructionActionReject>() { instructionActionReject });
            }
            #endregion
            #region 条件单策略
            ///<summary>
            ///客户条件TWAP策略模板
            ///列表响应：X21005推送列表：X21004
            ///</summary>
            var clientStrategyTemplateList = e as ClientStrategyTemplateList;
            if (clientStrategyTemplateList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientStrategyTemplateList]:" + JsonHelper.SwifterToJson(clientStrategyTemplateList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Templates are sorted ascending by TemplateId, and history is fixed to false.
                HttpChannel.PubMsg(clientStrategyTemplateList.Templates.OrderBy(x => x.TemplateId).ToList(), null, null, null, 0, "DataCoach", null, clientStrategyTemplateList.IsLast, false, clientStrategyTemplateList.IsSuccess);
            }
            ///<summary>
            ///客户条件TWAP策略执行
            ///<para>响应编码：Y21003</para>
            ///<para>推送：X21004</para>
            ///</summary>
            var clientStrategyInstructionList = e as ClientStrategyInstructionList;
            if (clientStrategyInstructionList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientStrategyInstructionList]:" + JsonHelper.SwifterToJson(clientStrategyInstructionList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Strategy instructions are sorted ascending by StrategyId before publishing.
                HttpChannel.PubMsg(clientStrategyInstructionList.Instructions.OrderBy(x => x.StrategyId).ToList(), null, null, null, 0, "DataCoach", null, clientStrategyInstructionList.IsLast, false, clientStrategyInstructionList.IsSuccess);
            }
            ///<summary>
            ///客户条件TWAP策略模板订阅
            ///</summary>
            var strategyTemplateReport = e as StrategyTemplateReport;
            if (strategyTemplateReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][StrategyTemplateReport]:" + JsonHelper.SwifterToJson(strategyTemplateReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single template report is published with fixed flags: last true, history
                // false, success true.
                HttpChannel.PubMsg(new List<StrategyTemplateReport>() { strategyTemplateReport }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            ///<summary>
            ///客户条件TWAP策略执行订阅或响应Y21003
            ///推送: X21004
            ///</summary>
            var strategyInstruction = e as StrategyInstruction;
            if (strategyInstruction != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][StrategyInstruction]:" + JsonHelper.SwifterToJson(strategyInstruction, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single strategy instruction uses the same fixed flags, and the
                // StrategyInstructionReport block below publishes to this same type.
                HttpChannel.PubMsg(new List<StrategyInstruction>() { strategyInstruction }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            ///<summary>
            ///客户条件TWAP策略执行对应Y21003
            ///推送: X21004
            ///</summary>
            var strategyInstructionReport = e as StrategyInstructionReport;
            if (strategyInstructionReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][StrategyInstructionReport]:" + JsonHelper.SwifterToJson(strategyInstructionReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Publishes the report first. When it embeds an Instruction, that instruction is
                // then published as a one-item StrategyInstruction list, the same type a direct
                // StrategyInstruction push uses, so instruction views update from either message.
                HttpChannel.PubMsg(new List<StrategyInstructionReport>() { strategyInstructionReport }, null, null, null, 0, "DataCoach", null, true, false, true);
                if (strategyInstructionReport.Instruction != null)
                {
                    List<StrategyInstruction> rs = new List<StrategyInstruction>();
                    rs.Add(strategyInstructionReport.Instruction);
                    HttpChannel.PubMsg(rs, null, null, null, 0, "DataCoach", null, true, false, true);
                }
            }
            ///<summary>
            ///指令否决
            ///<para>响应请求：否决策略指定通知 (StrategyActionReject)</para>
            ///<para>订阅消息：策略否决通知订阅(StrategyActionReject)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var strategyActionReject = e as StrategyActionReject;
            if (strategyActionReject != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][StrategyActionReject]:" + JsonHelper.SwifterToJson(strategyActionReject, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A strategy rejection is published raw with fixed flags.
                HttpChannel.PubMsg(new List<StrategyActionReject>() { strategyActionReject }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            #endregion
            #region 配对交易
            ///<summary>
            ///配对交易策略查询响应
            ///</summary>
            var pairTradingStrategyList = e as PairTradingStrategyList;
            if (pairTradingStrategyList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][PairTradingStrategyList]:" + JsonHelper.SwifterToJson(pairTradingStrategyList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Each report is wrapped in TRXPairTradingStrategy. The response and push blocks
                // below wrap into the same type, so one subscriber sees list, response and push
                // alike.
                HttpChannel.PubMsg(pairTradingStrategyList.Reports.Select(x => new TRXPairTradingStrategy(x)).ToList(), null, null, null, 0, "DataCoach", null, pairTradingStrategyList.IsLast, pairTradingStrategyList.IsHistory, pairTradingStrategyList.IsSuccess);
            }
            ///<summary>
            ///配对交易策略增加、修改、启动、暂停、停止、删除的响应
            ///</summary>
            var pairTradingStrategyResponse = e as PairTradingStrategyResponse;
            if (pairTradingStrategyResponse != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][PairTradingStrategyResponse]:" + JsonHelper.SwifterToJson(pairTradingStrategyResponse, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Only the response's Strategy is published, wrapped like the list items, with
                // fixed flags.
                HttpChannel.PubMsg(new List<TRXPairTradingStrategy>() { new TRXPairTradingStrategy(pairTradingStrategyResponse.Strategy) }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            ///<summary>
            ///配对交易策略推送
            ///</summary>
            var pairTradingStrategy = e as PairTradingStrategy;
            if (pairTradingStrategy != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][PairTradingStrategy]:" + JsonHelper.SwifterToJson(pairTradingStrategy, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A pushed pair-trading strategy is wrapped in the same way.
                HttpChannel.PubMsg(new List<TRXPairTradingStrategy>() { new TRXPairTradingStrategy(pairTradingStrategy) }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            #endregion
            #region Convotc

            ///<summary>
            ///经纪机构账户结算资金和持仓记录查询响应  
            ///</summary>

            var settledCashAndSecurityRecordReportList = e as SettledCashAndSecurityRecordReportList;
            if (settledCashAndSecurityRecordReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Server][LogHelper.TradeLogger]:" + JsonHelper.SwifterToJson(settledCashAndSecurityRecordReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Published as the whole envelope with ADD. History and success are passed as true
                // whatever the reply says, and only IsLast comes from the message.
                HttpChannel.PubMsg(new List<SettledCashAndSecurityRecordReportList>() { settledCashAndSecurityRecordReportList }, null, DataOp.ADD, null, 0, "DataCoach", null, settledCashAndSecurityRecordReportList.IsLast, true, true);
            }

            ///<summary>
            ///客户结算资金和持仓记录查询响应
            ///</summary>

            var clientFutureAssetReportList = e as ClientFutureAssetReportList;
            if (clientFutureAssetReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Server][LogHelper.TradeLogger]:" + JsonHelper.SwifterToJson(clientFutureAssetReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Same fixed history and success flags for client asset reports.
                HttpChannel.PubMsg(new List<ClientFutureAssetReportList>() { clientFutureAssetReportList }, null, DataOp.ADD, null, 0, "DataCoach", null, clientFutureAssetReportList.IsLast, true, true);
            }
            #endregion
            ///<summary>
            ///境内债回购申报确认代持份额
            ///</summary>
            var redemptionTradeRecordReportList = e as RedemptionTradeRecordReportList;
            if (redemptionTradeRecordReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Server][RedemptionTradeRecordReportList]:" + JsonHelper.SwifterToJson(redemptionTradeRecordReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Redemption trade records are published raw with ADD, and history is fixed to
                // false.
                HttpChannel.PubMsg(redemptionTradeRecordReportList.Messages.ToList(), null, DataOp.ADD, null, 0, "DataCoach", null, redemptionTradeRecordReportList.IsLast, false, redemptionTradeRecordReportList.IsSuccess);
            }

            #region 交易订阅

            ///<summary>
            ///策略定单状态查询响应
            ///<para>响应请求：策略单订阅（StrategyOrderReport）</para>
            ///</summary>
            var strategyOrderReport = e as StrategyOrderReport;
            if (strategyOrderReport != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][TRXStrategyOrderReport]:" + JsonHelper.SwifterToJson(strategyOrderReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Uses the seven-argument call, so no last, history or success flags are passed.
                HttpChannel.PubMsg(new List<StrategyOrderReport>() { strategyOrderReport }, null, DataOp.ADD, null, 0, "DataCoach", null);
            }

            ///<summary>
            ///下单审批记录上送订阅
            ///</summary>
            var orderApprovalLogReportList = e as OrderApprovalLogReportList;
            if (orderApprovalLogReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientOrderApprovalLogReportList]:" + JsonHelper.SwifterToJson(orderApprovalLogReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // History is fixed to true, while IsLast and IsSuccess come from the reply.
                HttpChannel.PubMsg(new List<OrderApprovalLogReportList>() { orderApprovalLogReportList }, null, DataOp.ADD, null, 0, "DataCoach", null, orderApprovalLogReportList.IsLast, true, orderApprovalLogReportList.IsSuccess);
            }

            ///<summary>
            ///客户策略定单报告列表
            ///</summary>
            var clientStrategyOrderReportList = e as ClientStrategyOrderReportList;
            if (clientStrategyOrderReportList != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientStrategyOrderReportList]:" + JsonHelper.SwifterToJson(clientStrategyOrderReportList, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Live pages publish the Messages items, and history pages publish the whole
                // envelope, both with ADD.
                if (!clientStrategyOrderReportList.IsHistory)
                    HttpChannel.PubMsg(clientStrategyOrderReportList.Messages.ToList(), null, DataOp.ADD, null, 0, "DataCoach", null, clientStrategyOrderReportList.IsLast, false, clientStrategyOrderReportList.IsSuccess);
                else
                    HttpChannel.PubMsg(new List<ClientStrategyOrderReportList>() { clientStrategyOrderReportList }, null, DataOp.ADD, null, 0, "DataCoach", null, clientStrategyOrderReportList.IsLast, clientStrategyOrderReportList.IsHistory, clientStrategyOrderReportList.IsSuccess);
            }
            #endregion
            #region 极速资金

            ///<summary>
            ///[极速]银行转账请求结果推送
            ///</summary>
            var bankTransferRecord = e as BankTransferRecord;
            if (bankTransferRecord != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][ForceRefreshBankBalance]:" + JsonHelper.SwifterToJson(bankTransferRecord, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                if (bankTransferRecord != null)
                {
                    // Removes whitespace from RejectReason on the received message object itself,
                    // so anything else holding that message sees the changed text. The mapping
                    // below applies the same removal to the already-stripped value, which leaves
                    // it as it is.
                    bankTransferRecord.RejectReason = bankTransferRecord.RejectReason.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                    // Published as BankBalanceRecord through the seven-argument call. Source is a
                    // plain enum cast, and TransferTime goes through the millisecond parser.
                    HttpChannel.PubMsg(new List<BankBalanceRecord> { new BankBalanceRecord
                    {
                        Status = bankTransferRecord.Status,
                        Balance = bankTransferRecord.Balance,
                        Source = (Structs.CashTransferSource)bankTransferRecord.Source,
                        EntrustNo = bankTransferRecord.EntrustNo,
                        FundAccount = bankTransferRecord.FundAccount,
                        BankName = bankTransferRecord.BankName,
                        RejectReason = bankTransferRecord.RejectReason.Replace("\n","").Replace(" ","").Replace("\t","").Replace("\r",""),
                        TransferTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(bankTransferRecord.TransferTime),
                        PostBalance = bankTransferRecord.PostBalance,
                        BankErrorInfo = bankTransferRecord.BankErrorInfo,
                        TradeName = bankTransferRecord.TradeName
                    }}, null, null, null, 0, "DataCoach", null);
                }
            }
            ///<summary>
            ///修改密码请求记录列表查询
            ///</summary>
            var modifyPasswordReport = e as ModifyPasswordReport;
            if (modifyPasswordReport != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][TRXModifyPassword]:" + JsonHelper.SwifterToJson(modifyPasswordReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                if (modifyPasswordReport != null)
                {
                    // The report is published whatever its outcome.
                    HttpChannel.PubMsg(new List<ModifyPasswordReport> { modifyPasswordReport }, null, null, null, 0, "DataCoach", null);
                    // Then the user sees either the server's Text on failure or a fixed success
                    // message.
                    if (modifyPasswordReport.IsSuccess == false) Toast.Show(modifyPasswordReport.Text);
                    else Toast.Show("[密码]修改成功");
                }
            }
            #endregion
            #region 极速资金
            ///<summary>
            ///查询两部定户的账户余额
            ///</summary>
            var queryTwoMarketAccountCashReport = e as QueryTwoMarketAccountCashReport;
            if (queryTwoMarketAccountCashReport != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][QueryTwoMarketAccountCashReport]:" + JsonHelper.SwifterToJson(queryTwoMarketAccountCashReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // On failure only the toast runs and nothing is published.
                if (queryTwoMarketAccountCashReport.IsSuccess == true)
                {
                    List<TwoMarketAccountCashEx> twoMarketAccountCashExlist = new List<TwoMarketAccountCashEx>();
                    // Rows are built only when both SelfSystems and PeerSystems have items. If
                    // either is null or empty, nothing is published, not even an empty list.
                    if (!(queryTwoMarketAccountCashReport.SelfSystems.IsNullOrEmpty() || queryTwoMarketAccountCashReport.PeerSystems.IsNullOrEmpty()))
                    {
                        // Cross product: every self entry pairs with every peer entry, so 2 self
                        // and 3 peer entries give 6 rows. Account always comes from the self
                        // entry, and no peer account is kept.
                        foreach (var self in queryTwoMarketAccountCashReport.SelfSystems)
                        {
                            foreach (var peer in queryTwoMarketAccountCashReport.PeerSystems)
                            {
                                TwoMarketAccountCashEx twoMarketAccountCashEx = new TwoMarketAccountCashEx();

                                twoMarketAccountCashEx.Account = self.Account;
                                twoMarketAccountCashEx.SelfSystemAmount = self.AvailableBalance;
                                twoMarketAccountCashEx.PeerSystemAmount = peer.AvailableBalance;

                                twoMarketAccountCashExlist.Add(twoMarketAccountCashEx);
                            }
                        }

                        // Published with ADD and fixed flags: last true, history false, success
                        // true.
                        HttpChannel.PubMsg(twoMarketAccountCashExlist, null, DataOp.ADD, null, 0, "DataCoach", null, true, false, true);
                    }
                }
                else
                    Toast.Show(queryTwoMarketAccountCashReport.Text);
            }
            ///<summary>
            ///查询定时划款任务列表
            ///</summary>
            var queryTwoMarketAccountCashBalanceTaskReport = e as QueryTwoMarketAccountCashBalanceTaskReport;
            if (queryTwoMarketAccountCashBalanceTaskReport != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][QueryTwoMarketAccountCashBalanceTaskReport]:" + JsonHelper.SwifterToJson(queryTwoMarketAccountCashBalanceTaskReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                if (queryTwoMarketAccountCashBalanceTaskReport.IsSuccess == true)
                {
                    // A successful reply with a null Task publishes nothing.
                    if (queryTwoMarketAccountCashBalanceTaskReport.Task != null)
                    {
                        TwoMarketAccountCashBalanceTaskEx twoMarketAccountCashBalanceTaskEx = new TwoMarketAccountCashBalanceTaskEx();

                        twoMarketAccountCashBalanceTaskEx.Account = queryTwoMarketAccountCashBalanceTaskReport.Task.Account;
                        twoMarketAccountCashBalanceTaskEx.Interval = queryTwoMarketAccountCashBalanceTaskReport.Task.Interval;
                        twoMarketAccountCashBalanceTaskEx.Currency = queryTwoMarketAccountCashBalanceTaskReport.Task.Currency;
                        twoMarketAccountCashBalanceTaskEx.DiffThreshold = queryTwoMarketAccountCashBalanceTaskReport.Task.DiffThreshold;
                        twoMarketAccountCashBalanceTaskEx.Status = queryTwoMarketAccountCashBalanceTaskReport.Task.Status;

                        twoMarketAccountCashBalanceTaskEx.MinAmount = queryTwoMarketAccountCashBalanceTaskReport.Task.MinAmount;
                        // The task's MinAmountSystem is stored in SelfPeerSystemType.
                        twoMarketAccountCashBalanceTaskEx.SelfPeerSystemType = queryTwoMarketAccountCashBalanceTaskReport.Task.MinAmountSystem;

                        // A single task row is published with ADD and fixed flags.
                        HttpChannel.PubMsg(new List<TwoMarketAccountCashBalanceTaskEx>() { twoMarketAccountCashBalanceTaskEx }, null, DataOp.ADD, null, 0, "DataCoach", null, true, false, true);
                    }
                }
                else
                    Toast.Show(queryTwoMarketAccountCashBalanceTaskReport.Text);
            }

            ///<summary>
            ///定时划款任务推送
            ///</summary>
            var twoMarketAccountCashBalanceReport = e as TwoMarketAccountCashBalanceReport;
            if (twoMarketAccountCashBalanceReport != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][TwoMarketAccountCashBalanceReport]:" + JsonHelper.SwifterToJson(twoMarketAccountCashBalanceReport, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Builds the same TwoMarketAccountCashBalanceTaskEx as the query reply above,
                // field for field. A pushed task update and a queried task therefore reach the
                // same subscribers, and a failure only toasts.
                if (twoMarketAccountCashBalanceReport.IsSuccess == true)
                {
                    if (twoMarketAccountCashBalanceReport.Task != null)
                    {
                        TwoMarketAccountCashBalanceTaskEx twoMarketAccountCashBalanceTaskEx = new TwoMarketAccountCashBalanceTaskEx();

                        twoMarketAccountCashBalanceTaskEx.Account = twoMarketAccountCashBalanceReport.Task.Account;
                        twoMarketAccountCashBalanceTaskEx.Interval = twoMarketAccountCashBalanceReport.Task.Interval;
                        twoMarketAccountCashBalanceTaskEx.Currency = twoMarketAccountCashBalanceReport.Task.Currency;
                        twoMarketAccountCashBalanceTaskEx.DiffThreshold = twoMarketAccountCashBalanceReport.Task.DiffThreshold;
                        twoMarketAccountCashBalanceTaskEx.Status = twoMarketAccountCashBalanceReport.Task.Status;
                        twoMarketAccountCashBalanceTaskEx.SelfPeerSystemType = twoMarketAccountCashBalanceReport.Task.MinAmountSystem;
                        twoMarketAccountCashBalanceTaskEx.MinAmount = twoMarketAccountCashBalanceReport.Task.MinAmount;

                        HttpChannel.PubMsg(new List<TwoMarketAccountCashBalanceTaskEx>() { twoMarketAccountCashBalanceTaskEx }, null, DataOp.ADD, null, 0, "DataCoach", null, true, false, true);
                    }
                }
                else
                    Toast.Show(twoMarketAccountCashBalanceReport.Text);
            }

            #endregion
            ///<summary>
            ///客户成交异常订阅Y33002响应
            ///推送X33001
            ///</summary>
            var list = e as ClientUnusualTradeReportList;
            if (list != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][ClientUnusualTradeReportList]:" + JsonHelper.SwifterToJson(list, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The whole envelope is published with history fixed to true; IsLast and IsSuccess
                // come from the reply, and the toast follows on failure.
                HttpChannel.PubMsg(new List<ClientUnusualTradeReportList>() { list }, null, DataOp.ADD, null, 0, "DataCoach", null, list.IsLast, true, list.IsSuccess);
                if (list.IsSuccess == false) Toast.Show(list.Text);
            }
            #endregion
        }
    }
}
