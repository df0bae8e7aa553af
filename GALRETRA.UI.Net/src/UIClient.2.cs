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
        /// Dispatches one pushed server message by runtime type. Every branch is tested with its
        /// own "as" cast, so there is no else-chain; each protobuf class matches only its own
        /// branch. A new message type must get its own cast-and-branch, or it is silently dropped.
        /// Nothing is caught here, so an exception in one branch (a null Text, a bad timestamp)
        /// ends the whole call.
        /// </summary>
        private void UIClient_OnProtoMessageArrived(object sender, IMessage e)
        {
            #region 网关层
            ///<summary>
            ///网关状态变更
            ///</summary>
            var ProcessMsg = e as ProcessMsg;
            if (ProcessMsg != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ProcessMsg]:" + JsonHelper.SwifterToJson(ProcessMsg, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                Mon_ProcessStatus model = new Mon_ProcessStatus()
                {
                    Messages = ProcessMsg.Messages,
                    MsgTime = ProcessMsg.MsgTime.ToDateTimeExact(),
                    ProcessCode = ProcessMsg.ProcessCode,
                    ProcessStatus = ProcessMsg.ProcessStatus
                };
                HttpChannel.PubMsg(new List<Mon_ProcessStatus> { model });
            }
            //子系统状态变更
            var msg2 = e as IntraSystemConnStatus;
            if (msg2 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][IntraSystemConnStatus]:" + JsonHelper.SwifterToJson(msg2, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                Mon_ProcessConn model = new Mon_ProcessConn()
                {
                    LocalAddress = msg2.LocalAddress,
                    Messages = msg2.Messages,
                    MsgTime = msg2.MsgTime.ToDateTime(),
                    ProcessCode = msg2.ProcessCode,
                    RemoteAddress = msg2.RemoteAddress,
                    RemoteProcessCode = msg2.RemoteProcessCode,
                    Status = msg2.Status
                };
                HttpChannel.PubMsg(new List<Mon_ProcessConn> { model });
            }
            //UI终端状态变更
            var msg3 = e as UserConnStatus;
            if (msg3 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][UserConnStatus]:" + JsonHelper.SwifterToJson(msg3, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                Mon_ClientConn model = new Mon_ClientConn()
                {
                    ClientID = msg3.ClientId,
                    LocalAddress = msg3.LocalAddress,
                    MsgTime = msg3.MsgTime.ToDateTimeExact(),
                    ProcessCode = msg3.ProcessCode,
                    RemoteAddress = msg3.RemoteAddress,
                    SessionToken = msg3.SessionToken,
                    Status = msg3.Status
                };
                HttpChannel.PubMsg(new List<Mon_ClientConn> { model });
            }
            ///<summary>
            ///UI定角：报警&账户连接状态变化
            ///</summary>
            var msg4 = e as AlertMessage;
            if (msg4 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AlertMessage]:" + JsonHelper.SwifterToJson(msg4, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                Mon_AlertMsg model = new Mon_AlertMsg()
                {
                    Messages = msg4.Messages,
                    MsgLevel = msg4.MsgLevel,
                    MsgNo = msg4.MsgNo,
                    MsgTime = msg4.MsgTime.ToDateTimeExact(),
                    MsgUID = msg4.MsgNo,//暂用MsgNo替代
                    ProcessCategory = msg4.ProcessCategory,
                    ProcessCode = msg4.ProcessCode,
                };
                HttpChannel.PubMsg(new List<Mon_AlertMsg> { model });
            }
            ///<summary>
            ///自定义风控类通知
            ///</summary>
            var msg5 = e as RiskWarningMsg;
            if (msg5 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][RiskWarningMsg]:" + JsonHelper.SwifterToJson(msg5, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                Mon_RiskWarningMsg model = new Mon_RiskWarningMsg()
                {
                    Account = msg5.Account,
                    ClientID = msg5.ClientId,
                    ClOrdID = msg5.ClOrdId,
                    MsgTime = msg5.MsgTime.ToDateTimeExact(),
                    OrderID = msg5.OrderId,
                    ProcessCode = msg5.ProcessCode,
                    WarningMsg = msg5.WarningMsg
                };
                HttpChannel.PubMsg(new List<Mon_RiskWarningMsg> { model });
            }
            ///<summary>
            ///账户连接状态变更
            ///</summary>
            var msg6 = e as AccountConnStateMsg;
            if (msg6 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AccountConnStateMsg]:" + JsonHelper.SwifterToJson(msg6, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                Mon_AccountConn model = new Mon_AccountConn()
                {
                    Account = msg6.Account,
                    MsgTime = msg6.MsgTime.ToDateTimeExact(),
                    ProcessCode = msg6.ProcessCode,
                    RealAccount = msg6.RealAccount,
                    SessionToken = msg6.SessionToken,
                    AccountState = msg6.AccountState,
                    State = msg6.ConnState,
                    Text = msg6.Text
                };
                HttpChannel.PubMsg(new List<Mon_AccountConn> { model });
            }
            ///<summary>
            ///FIX链路状态变化
            ///</summary>
            var msg7 = e as FIXConnStateMsg;
            if (msg7 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][FIXConnStateMsg]:" + JsonHelper.SwifterToJson(msg7, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                Mon_FixConnStatus model = new Mon_FixConnStatus()
                {
                    ConnectionType = msg7.ConnectionType,
                    MsgTime = msg7.MsgTime.ToDateTimeExact(),
                    ProcessCode = msg7.ProcessCode,
                    SessionID = msg7.SessionId,
                    State = msg7.State,
                    Text = msg7.Text
                };
                HttpChannel.PubMsg(new List<Mon_FixConnStatus> { model });
            }
            #endregion
            #region 交易层
            ///<summary>
            ///实时行情握手响应
            ///</summary>
            var msg8 = e as TradingHandshakeResponse;
            if (msg8 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][TradingHandshakeResponse]:" + JsonHelper.SwifterToJson(msg8, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<TradingHandshakeResponse> { msg8 });
            }
            var msg9 = e as AccountChangingMsg;
            if (msg9 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AccountChangingMsg]:" + JsonHelper.SwifterToJson(msg9, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The lock and the lookup both call GetQueue; the lock only holds if both calls
                // return the same queue object.
                lock (GetQueue<AccountChangingMsg>())
                {
                var queue = GetQueue<AccountChangingMsg>();
                // The key "Account|Symbol" coalesces repeated change notices: while a refresh for
                // a pair is pending, later notices for it add nothing. With "A1" and "600000" the
                // key is "A1|600000".
                if (!(queue.ContainsKey(string.Format("{0}|{1}", msg9.Account, msg9.Symbol))))
                    queue.Add(string.Format("{0}|{1}", msg9.Account, msg9.Symbol), new Action[] { new Action(() => HttpChannel.QueryPosition(msg9.Account, msg9.Symbol)),
                    new Action(() => HttpChannel.QueryMarginDebit(msg9.Account,msg9.Symbol)),
                    new Action(() => HttpChannel.QueryFinDebit(msg9.Account,msg9.Symbol)),
                    new Action(()=>HttpChannel.QueryAvailableLoaningSecurity(msg9.Account,0))});
                }
                // Flips the flag each time instead of setting it, so every change is seen even
                // when the new value equals the old one. This assumes the watcher reacts to any
                // change and then drains the queue filled above.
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
                // Messages?. yields null when the list is absent, so PubMsg must accept a null
                // list. The IsLast and IsSuccess flags are still passed, so a failed or last page
                // is reported even with no rows.
                List<Mon_ProcessStatus> mymsg = ProcessMsgList.Messages?.Select(i => new Mon_ProcessStatus()
                {
                    Messages = i.Messages,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    ProcessStatus = i.ProcessStatus
                }).ToList();
                // The positional arguments follow PubMsg's signature. The eighth is IsLast, the
                // ninth IsHistory and the tenth IsSuccess, and the batch branches below keep this
                // order.
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, ProcessMsgList.IsLast, false, ProcessMsgList.IsSuccess);
                // The notice shows only for an explicit failure. A successful page shows nothing.
                if (ProcessMsgList.IsSuccess == false) Toast.Show(ProcessMsgList.Text);
            }
            ///<summary>
            ///子系统状态变更
            ///</summary>
            var msg2_List = e as IntraSystemConnStatusList;
            if (msg2_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][IntraSystemConnStatusList]:" + JsonHelper.SwifterToJson(msg2_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<Mon_ProcessConn> mymsg = msg2_List.Messages?.Select(i => new Mon_ProcessConn()
                {
                    LocalAddress = i.LocalAddress,
                    Messages = i.Messages,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    RemoteAddress = i.RemoteAddress,
                    RemoteProcessCode = i.RemoteProcessCode,
                    Status = i.Status
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, msg2_List.IsLast, false, msg2_List.IsSuccess);
                if (msg2_List.IsSuccess == false) Toast.Show(msg2_List.Text);
            }
            ///<summary>
            ///UI终端状态变更(批量)
            ///</summary>
            var msg3_List = e as UserConnStatusList;
            if (msg3_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][UserConnStatusList]:" + JsonHelper.SwifterToJson(msg3_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<Mon_ClientConn> mymsg = msg3_List.Messages?.Select(i => new Mon_ClientConn()
                {
                    ClientID = i.ClientId,
                    LocalAddress = i.LocalAddress,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    RemoteAddress = i.RemoteAddress,
                    SessionToken = i.SessionToken,
                    Status = i.Status
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, msg3_List.IsLast, false, msg3_List.IsSuccess);
                if (msg3_List.IsSuccess == false) Toast.Show(msg3_List.Text);
            }
            ///<summary>
            ///UI定角：报警&账户连接状态变化
            ///</summary>
            var msg4_List = e as AlertMessageList;
            if (msg4_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AlertMessageList]:" + JsonHelper.SwifterToJson(msg4_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<Mon_AlertMsg> mymsg = msg4_List.Messages?.Select(i => new Mon_AlertMsg()
                {
                    Messages = i.Messages,
                    MsgLevel = i.MsgLevel,
                    MsgNo = i.MsgNo,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    MsgUID = i.MsgId,
                    ProcessCategory = i.ProcessCategory,
                    ProcessCode = i.ProcessCode,
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, msg4_List.IsLast, false, msg4_List.IsSuccess);
                if (msg4_List.IsSuccess == false) Toast.Show(msg4_List.Text);
            }
            ///<summary>
            ///账户连接状态变更
            ///</summary>
            var msg6_List = e as AccountConnStateMsgList;
            if (msg6_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][AccountConnStateMsgList]:" + JsonHelper.SwifterToJson(msg6_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<Mon_AccountConn> mymsg = msg6_List.Messages?.Select(i => new Mon_AccountConn()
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
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, msg6_List.IsLast, false, msg6_List.IsSuccess);
                if (msg6_List.IsSuccess == false) Toast.Show(msg6_List.Text);
            }
            ///<summary>
            ///FIX链路状态变化
            ///</summary>
            var msg7_List = e as FIXConnStateMsgList;
            if (msg7_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][FIXConnStateMsgList]:" + JsonHelper.SwifterToJson(msg7_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<Mon_FixConnStatus> mymsg = msg7_List.Messages?.Select(i => new Mon_FixConnStatus()
                {
                    ConnectionType = i.ConnectionType,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    SessionID = i.SessionId,
                    State = i.State,
                    Text = i.Text
                }).ToList();
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, msg7_List.IsLast, false, msg7_List.IsSuccess);
                if (msg7_List.IsSuccess == false) Toast.Show(msg7_List.Text);
            }
            ///<summary>
            ///管理后台登录状态实时通知
            ///</summary>
            var msg13_List = e as ClientLoginStatusList;
            if (msg13_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientLoginStatusList]:" + JsonHelper.SwifterToJson(msg13_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                var mymsg = msg13_List.Messages?.Select(i => new Mon_ClientLogin()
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
                HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, msg13_List.IsLast, false, msg13_List.IsSuccess);
                if (msg13_List.IsSuccess == false) Toast.Show(msg13_List.Text);
            }
            ///<summary>
            ///自定义风控类通知(批量)
            ///<para>响应请求：查询自定义风控类通知列表(QueryRiskWarningMsgList)</para>
            ///<para>订阅消息：自定义风控类通知(RiskWarningMsg)</para>
            ///</summary>
            var msg14_List = e as RiskWarningMsgList;
            if (msg14_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][RiskWarningMsgList]:" + JsonHelper.SwifterToJson(msg14_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A live batch is flattened into display rows. A history batch is published whole,
                // so its receivers take the list type and not the row type.
                if (!msg14_List.IsHistory)
                {
                    List<Mon_RiskWarningMsg> mymsg = msg14_List.Messages?.Select(i => new Mon_RiskWarningMsg()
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
                    HttpChannel.PubMsg(mymsg, null, null, null, 0, null, null, msg14_List.IsLast, false, msg14_List.IsSuccess);
                }
                else
                    HttpChannel.PubMsg(new List<RiskWarningMsgList> { msg14_List }, null, null, null, 0, null, null, msg14_List.IsLast, msg14_List.IsHistory, msg14_List.IsSuccess);
                if (msg14_List.IsSuccess == false) Toast.Show(msg14_List.Text);
            }
            ///<summary>
            ///证券列表响应
            ///</summary>
            var msg15_List = e as CommonSecurityList;
            if (msg15_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][CommonSecurityList]:" + JsonHelper.SwifterToJson(msg15_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<EX_Stock> mymsg = msg15_List.Messages?.Select(ParseStock).ToList();
                // The eleventh argument, SecuritySize, is passed only for the security list, so
                // its receivers can tell the total count across pages.
                HttpChannel.PubMsg(mymsg, null, DataOp.ADD, null, 0, "DataCoach", null, msg15_List.IsLast, false, msg15_List.IsSuccess, msg15_List.SecuritySize);
                if (msg15_List.IsSuccess == false) Toast.Show(msg15_List.Text);
            }
            ///<summary>
            ///证券行情补充列表响应
            ///</summary>
            var msg16_List = e as CommonSecurityMarketDataInfoList;
            if (msg16_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][CommonSecurityMarketDataInfoList]:" + JsonHelper.SwifterToJson(msg16_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // This calls Messages without ?., so a null list throws here. Branches that copy
                // this pattern keep that behaviour.
                var msglist = msg16_List.Messages.ToList();
                HttpChannel.PubMsg(msglist, null, null, null, 0, "DataCoach", null, msg16_List.IsLast, false, msg16_List.IsSuccess);
                if (msg16_List.IsSuccess == false) Toast.Show(msg16_List.Text);
            }
            ///<summary>
            ///融资融券证券配置信息列表查询
            ///</summary>
            var msg17_List = e as MarginSecurityList;
            if (msg17_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][MarginSecurityList]:" + JsonHelper.SwifterToJson(msg17_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<EX_MarginSecurity> mymsg = msg17_List.Messages?.Select(i => new EX_MarginSecurity()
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
                HttpChannel.PubMsg(mymsg, null, DataOp.ADD, null, 0, "DataCoach", null, msg17_List.IsLast, false, msg17_List.IsSuccess);
                if (msg17_List.IsSuccess == false) Toast.Show(msg17_List.Text);
            }
            ///<summary>
            ///ETF证券列表查询响应
            ///</summary>
            var msg18_List = e as ETFList;
            if (msg18_List != null)
            {
                // This logs to ManageLogger under the tag QuerySecuritiesInfo, not ETFList, so
                // search the log by that tag.
                AppLog.ManageLogger.Info(() => "[[Sever][QuerySecuritiesInfo]:" + JsonHelper.SwifterToJson(msg18_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));

                List<EX_ETFSecurity> mymsg = msg18_List.Messages?.Select(ParseETF).ToList();
                HttpChannel.PubMsg(mymsg, null, DataOp.ADD, null, 0, "DataCoach", null, msg18_List.IsLast, false, msg18_List.IsSuccess);
                if (msg18_List.IsSuccess == false) Toast.Show(msg18_List.Text);
                else if (msg18_List.IsLast && LoginInfo.IsLoginCompleted) Toast.Show("[ETF同步]完成");
            }
            ///<summary>
            ///成分券证券列表查询响应
            ///</summary>
            var msg19_List = e as ClientCollateralSecurityList;
            if (msg19_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientCollateralSecurityList]:" + JsonHelper.SwifterToJson(msg19_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<EX_CollateralSecurity> mymsg = msg19_List.Reports?.Select(ParseCollateralSecurity).ToList();
                HttpChannel.PubMsg(mymsg, null, DataOp.ADD, null, 0, "DataCoach", null, msg19_List.IsLast, false, msg19_List.IsSuccess);
                if (msg19_List.IsSuccess == false) Toast.Show(msg19_List.Text);
            }
            ///<summary>
            ///账户资金信息列表(响应)
            ///<para>作用：返回用户下所有账户的资金情况</para>
            ///</summary>
            var msg20_List = e as AccountCashReportList;
            if (msg20_List != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][AccountCashReportList]:" + JsonHelper.SwifterToJson(msg20_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<AccountCashReportList> { msg20_List }, null, null, null, 0, "DataCoach", null, msg20_List.IsLast, false, msg20_List.IsSuccess);
                if (msg20_List.IsSuccess == false) Toast.Show(msg20_List.Text);
            }
            ///<summary>
            ///银证转账请求记录列表查询响应
            ///</summary>
            var msg21_List = e as TransferCashReportList;
            if (msg21_List != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][TransferCashReportList]:" + JsonHelper.SwifterToJson(msg21_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<TraFundTransferOrder> mymsg = msg21_List.Messages?.Select(i => new TraFundTransferOrder()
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
                HttpChannel.PubMsg(mymsg, null, null, null, 0, "DataCoach", null, msg21_List.IsLast, false, msg21_List.IsSuccess);
                if (msg21_List.IsSuccess == false) Toast.Show(msg21_List.Text);
            }
            ///<summary>
            ///日间不可取资金主动通知实时(批量)
            ///<para>响应请求：日间不可取资金主动通知查询(NonTradeableCashRecordReportListReq)</para>
            ///<para>订阅消息：日间不可取资金主动通知订阅 (NonTradeableCashRecordReportList)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg50_List = e as NonTradeableCashRecordReportList;
            if (msg50_List != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][NonTradeableCashRecordReportList]:" + JsonHelper.SwifterToJson(msg50_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<TraFundTransferFlow> mymsg = msg50_List.Messages?.Select(i => new TraFundTransferFlow()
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
                HttpChannel.PubMsg(mymsg, null, null, null, 0, "DataCoach", null, msg50_List.IsLast, msg50_List.IsHistory, msg50_List.IsSuccess);
                if (msg50_List.IsSuccess == false) Toast.Show(msg50_List.Text);
            }
            ///<summary>
            ///银证转账请求结果(返回)
            ///<para>作用：银行端入账成功后系统执行资金划拨时会推此消息</para>
            ///</summary>
            var msg21 = e as TransferCashReport;
            if (msg21 != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][TransferCashReport]:" + JsonHelper.SwifterToJson(msg21, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A single transfer report is published as a one-item list, marked last and
                // successful regardless of its Status field.
                HttpChannel.PubMsg(new List<TraFundTransferOrder> {
                    new TraFundTransferOrder()
                    {
                        Account = msg21.Account,
                        OrderId = msg21.OrderId,
                        Side=(Structs.TransferSide)msg21.Side,
                        Currency=(Structs.Currency)msg21.Currency,
                        Status=(Structs.TransferStatus)msg21.Status,
                        RequestId=msg21.RequestId,
                        Text=msg21.Text.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", ""),
                        TransactTime=Utils.ToDateTimeFromyyyyMMddHHmmssfff(msg21.TransactTime),
                        Amount=msg21.Amount
                    }
                }, null, DataOp.ADD, null, 0, "DataCoach", null, true, false, true);
            }
            ///<summary>
            ///客户未完成定单查询响应
            ///</summary>
            var msg22_List = e as ClientUnfinishedOrderList;
            if (msg22_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientUnfinishedOrderList]:" + JsonHelper.SwifterToJson(msg22_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg22_List.Reports.ToList(), null, DataOp.ADD, null, 0, "DataCoach", null, msg22_List.IsLast, msg22_List.IsHistory, msg22_List.IsSuccess);
                if (msg22_List.IsSuccess == false) Toast.Show(msg22_List.Text);
            }
            ///<summary>
            ///ETF成交信息列表查询响应
            ///</summary>
            var msg23_List = e as ETFTradedInfoList;
            if (msg23_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ETFTradedInfoList]:" + JsonHelper.SwifterToJson(msg23_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg23_List.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg23_List.IsLast, false, msg23_List.IsSuccess);
                if (msg23_List.IsSuccess == false) Toast.Show(msg23_List.Text);
            }
            ///<summary>
            ///ETF统一申赎
            ///响应请求：ETF统一申赎响应(ETFCreation)
            ///<para>订阅消息：不涉及</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg44_List = e as ETFCreationTradeRecordList;
            if (msg44_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ETFCreationTradeRecordList]:" + JsonHelper.SwifterToJson(msg44_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg44_List.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg44_List.IsLast, false, msg44_List.IsSuccess);
                if (msg44_List.IsSuccess == false) Toast.Show(msg44_List.Text);
            }
            ///<summary>
            ///股东会列表查询响应
            ///</summary>
            var msg24 = e as ShareholderMeetingList;
            if (msg24 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ShareholderMeetingList]:" + JsonHelper.SwifterToJson(msg24, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg24.Meetings?.Select(i => new EX_Meeting()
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
                }).ToList(), null, null, null, 0, "DataCoach", null, msg24.IsLast, false, msg24.IsSuccess);
                if (msg24.IsSuccess == false) Toast.Show(msg24.Text);
            }
            ///<summary>
            ///会议议案列表查询响应
            ///</summary>
            var msg25 = e as MeetingProposalList;
            if (msg25 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][MeetingProposalList]:" + JsonHelper.SwifterToJson(msg25, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg25.Proposals?.Select(i => new EX_Vote()
                {
                    Destination = Utils.Convert(i.Destination),
                    MeetingSequence = i.MeetingSequence,
                    NumControl = i.NumControl,
                    ProposalCode = i.ProposalCode,
                    ProposalName = i.ProposalName,
                    ProposalRelation = i.ProposalRelation,
                    VoteCode = i.VoteCode,
                    VoteType = i.VoteType.ToEnum<ProposalType>().GetValueOrDefault()
                }).ToList(), null, null, null, 0, "DataCoach", null, msg25.IsLast, false, msg25.IsSuccess);
                if (msg25.IsSuccess == false) Toast.Show(msg25.Text);
            }
            var m_msg25_List = e as RefApplyCompactList;
            if (m_msg25_List != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][MeetingProposalList]:" + JsonHelper.SwifterToJson(m_msg25_List, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The whole list object is published first, then its rows are published again as a
                // separate list of their own type, so receivers of either type get the data. The
                // log tag reads MeetingProposalList even though this branch handles
                // RefApplyCompactList.
                HttpChannel.PubMsg(new List<RefApplyCompactList> { m_msg25_List }, null, null, null, 0, "DataCoach", null, m_msg25_List.IsLast, false, m_msg25_List.IsSuccess);
                if (m_msg25_List.Messages != null)
                    HttpChannel.PubMsg(m_msg25_List.Messages.ToList(), null, null, null, 0, "DataCoach", null, m_msg25_List.IsLast, false, m_msg25_List.IsSuccess);
            }
            ///<summary>
            ///发起日估指标计算结果查询响应
            ///</summary>
            var msg26 = e as RealNavInfoList;
            if (msg26 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][RealNavInfoList]:" + JsonHelper.SwifterToJson(msg26, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // The entries are sorted by NavTime before publishing, so receivers get them
                // oldest first. Every entry takes the product id of its parent list.
                HttpChannel.PubMsg(msg26.Proposals.Select(i => new TRXRealNavInfo(msg26.ProductId, i.Nav, i.NavTime)).OrderBy(i => i.NavTime).ToList(), null, null, null, 0, "DataCoach", null, msg26.IsLast, false, msg26.IsSuccess);
            }
            ///<summary>
            ///期权策略查询响应
            ///</summary>
            var msg27 = e as OptionStrategyList;
            if (msg27 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionStrategyList]:" + JsonHelper.SwifterToJson(msg27, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg27.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg27.IsLast, msg27.IsHistory, msg27.IsSuccess);
            }
            ///<summary>
            ///期权账户信息实时通知(单条)
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：期权账户信息实时通知订阅(OptionAsset)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg28 = e as OptionAsset;
            if (msg28 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionAsset]:" + JsonHelper.SwifterToJson(msg28, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<OptionAssetEx>() { new OptionAssetEx(msg28) });
            }
            ///<summary>
            ///期权账户信息实时通知(批量)
            ///响应请求：查询期权账户信息列表 (QueryOptionAssetList)
            ///<para>订阅消息：期权账户信息实时通知订阅(OptionAsset)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg29 = e as OptionAssetList;
            if (msg29 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionAssetList]:" + JsonHelper.SwifterToJson(msg29, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<OptionAssetEx> optionAssetIces = new List<OptionAssetEx>();
                msg29.Messages.ToList().ForEach(x => optionAssetIces.Add(new OptionAssetEx(x)));
                // The converted list is built before the history check, but a history batch
                // publishes the raw list object and the converted list goes unused.
                if (!msg29.IsHistory)
                {
                    HttpChannel.PubMsg(optionAssetIces, null, null, null, 0, "DataCoach", null, msg29.IsLast, msg29.IsHistory, msg29.IsSuccess);
                }
                else
                {
                    HttpChannel.PubMsg(new List<OptionAssetList> { msg29 }, null, null, null, 0, "DataCoach", null, msg29.IsLast, msg29.IsHistory, msg29.IsSuccess);
                }
            }
            ///<summary>
            ///期权组合头寸通知(批量)
            ///响应请求：查询期权组合头寸列表(QueryOptionCombinationPositionlist)
            ///<para>订阅消息：期权组合头寸通知(OptionCombinationPosition)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg30attay = e as OptionCombinationPositionList;
            if (msg30attay != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCombinationPositionList]:" + JsonHelper.SwifterToJson(msg30attay, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<OptionCombinationPositionEx> optionCombinationPositionIces = new List<OptionCombinationPositionEx>();
                msg30attay.Messages.ToList().ForEach(x => optionCombinationPositionIces.Add(new OptionCombinationPositionEx(x)));
                HttpChannel.PubMsg(optionCombinationPositionIces, null, null, null, 0, "DataCoach", null, msg30attay.IsLast, msg30attay.IsHistory, msg30attay.IsSuccess);
            }
            ///<summary>
            ///期权组合头寸通知(单条)
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：期权组合头寸通知(OptionCombinationPosition)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg31 = e as OptionCombinationPosition;
            if (msg31 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCombinationPosition]:" + JsonHelper.SwifterToJson(msg31, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<OptionCombinationPositionEx>() { new OptionCombinationPositionEx(msg31) });
            }
            ///<summary>
            ///期权备兑拆分(SplitOptionCoveredSecurities)
            ///<para>订阅消息：期权备兑拆分订阅(OptionStrategyCombinationSplitOrderReportList)...</para>
            ///响应请求(X13004)：备兑数量拆分确认响应(OptionStrategyCombinationSplitCnf)
            ///<para>订阅消息：期权备兑拆分订阅(OptionStrategyCombinationSplitReport)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg32attay = e as OptionStrategyCombinationSplitOrderReportList;
            if (msg32attay != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionStrategyCombinationSplitOrderReportList]:" + JsonHelper.SwifterToJson(msg32attay, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg32attay.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg32attay.IsLast, false, msg32attay.IsSuccess);
            }
            ///<summary>
            ///期权备兑拆分(SplitOptionCoveredSecurities)
            ///<para>订阅消息：期权备兑拆分订阅(OptionStrategyCombinationSplitReport)</para>
            ///</summary>
            var msg32 = e as OptionStrategyCombinationSplitReport;
            if (msg32 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionStrategyCombinationSplitReport]:" + JsonHelper.SwifterToJson(msg32, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<OptionStrategyCombinationSplitReport>() { msg32 });
            }
            ///<summary>
            ///期权备兑锁定实时通知(批量)
            ///<para>响应请求：期权备兑锁定记录列表查询(QueryOptionCoveredSecuritieslist)</para>
            ///<para>订阅消息：期权备兑锁定通知订阅(QueryOptionCoveredSecuritieslist)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg33list = e as OptionCoveredSecuritiesTransferReportList;
            if (msg33list != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCoveredSecuritiesTransferReportList]:" + JsonHelper.SwifterToJson(msg33list, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Sorted by TransactTime so receivers get the records in time order. There is no
                // ?., so a null Messages throws.
                HttpChannel.PubMsg(msg33list.Messages.OrderBy(x => x.TransactTime).ToList(), null, null, null, 0, "DataCoach", null, msg33list.IsLast, msg33list.IsHistory, msg33list.IsSuccess);
            }
            ///<summary>
            ///期权备兑锁定实时通知(单条)
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：期权备兑锁定实时通知订阅(OptionCoveredSecuritiesTransferReport)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg33 = e as CoveredSecuritiesFrozenReport;
            if (msg33 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][CoveredSecuritiesFrozenReport]:" + JsonHelper.SwifterToJson(msg33, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<CoveredSecuritiesFrozenReport>() { msg33 });
            }
            ///<summary>
            ///期权备兑查询响应
            ///</summary>
            var msg34 = e as OptionCoveredSecuritiesReportList;
            if (msg34 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCoveredSecuritiesReportList]:" + JsonHelper.SwifterToJson(msg34, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg34.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg34.IsLast, msg34.IsHistory, msg34.IsSuccess);
            }
            ///<summary>
            ///期权行权欠款账户汇总查询响应
            ///<para>响应请求：QueryOptionExerciseDebtReport</para>
            ///</summary>
            var msg35 = e as OptionExerciseDebtReportList;
            if (msg35 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseDebtReportList]:" + JsonHelper.SwifterToJson(msg35, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<OptionExerciseDebtReportEx> messages = new List<OptionExerciseDebtReportEx>();
                if (msg35.Messages != null)
                {
                    msg35.Messages.ToList().ForEach(x => messages.Add(new OptionExerciseDebtReportEx(x)));
                }
                HttpChannel.PubMsg(messages, null, null, null, 0, "DataCoach", null, msg35.IsLast, msg35.IsHistory, msg35.IsSuccess);
            }
            ///<summary>
            ///期权组合行权实时通知(批量)
            ///<para>响应请求：期权组合行权记录查询(QueryOptionCombinationExerciseReportlist)</para>
            ///<para>订阅消息：期权组合行权通知订阅(OptionCombinationExerciseReport)</para>
            ///</summary>
            var msg36attay = e as OptionCombinationExerciseReportList;
            if (msg36attay != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCombinationExerciseReportList]:" + JsonHelper.SwifterToJson(msg36attay, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // A null Messages becomes an empty list, so the IsLast and history flags still
                // reach receivers.
                List<OptionCombinationExerciseReport> mylist = null;
                if (msg36attay.Messages != null)
                    mylist = msg36attay.Messages.OrderBy(x => x.TransactTime).ToList();
                else
                    mylist = new List<OptionCombinationExerciseReport>();
                HttpChannel.PubMsg(mylist, null, null, null, 0, "DataCoach", null, msg36attay.IsLast, msg36attay.IsHistory, msg36attay.IsSuccess);
            }
            ///<summary>
            ///期权组合行权实时通知(单条)
            ///</summary>
            var msg36 = e as OptionCombinationExerciseReport;
            if (msg36 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCombinationExerciseReport]:" + JsonHelper.SwifterToJson(msg36, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<OptionCombinationExerciseReport>() { msg36 });
            }
            ///<summary>
            ///期权行权交收实时通知(批量)
            ///<para>响应请求：期权行权交收记录列表查询(QueryOptionDeliveryRecordlist)</para>
            ///<para>订阅消息：期权行权交收实时通知订阅(OptionDelivery)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg37attay = e as OptionExerciseDeliveryReportList;
            if (msg37attay != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseDeliveryReportList]:" + JsonHelper.SwifterToJson(msg37attay, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg37attay.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg37attay.IsLast, msg37attay.IsHistory, msg37attay.IsSuccess);
            }
            ///<summary>
            ///期权行权交收实时通知(批量)
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：期权行权交收实时通知订阅(OptionExerciseDeliveryReport)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg37 = e as OptionExerciseDeliveryReport;
            if (msg37 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseDeliveryReport]:" + JsonHelper.SwifterToJson(msg37, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<OptionExerciseDeliveryReport>() { msg37 });
            }
            ///<summary>
            ///期权行权指派查现响应
            ///<para>订阅消息：期权行权指派实时通知订阅(OptionExerciseAssignReport)</para>
            ///响应请求(X15003)：指派记录列表查询(QueryOptionExerciseAssignReportList)
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg38attay = e as OptionExerciseAssignReportList;
            if (msg38attay != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseAssignReportList]:" + JsonHelper.SwifterToJson(msg38attay, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<OptionExerciseAssignReportEx> optionExerciseAssignReportExList = new List<OptionExerciseAssignReportEx>();
                if (msg38attay.Messages != null)
                {
                    msg38attay.Messages.ToList().ForEach(x => optionExerciseAssignReportExList.Add(new OptionExerciseAssignReportEx(x)));
                }
                HttpChannel.PubMsg(optionExerciseAssignReportExList, null, null, null, 0, "DataCoach", null, msg38attay.IsLast, msg38attay.IsHistory, msg38attay.IsSuccess);
            }
            ///<summary>
            ///期权备兑行权置换实时通知(单条)
            ///</summary>
            var msg38_1 = e as OptionExerciseAssignReport;
            if (msg38_1 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseAssignReport]:" + JsonHelper.SwifterToJson(msg38_1, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<OptionExerciseAssignReportEx>() { new OptionExerciseAssignReportEx(msg38_1) });
            }
            ///<summary>
            ///期权行权置换通知
            ///</summary>
            var msg34_1 = e as OptionExerciseGapReport;
            if (msg34_1 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseGapReport]:" + JsonHelper.SwifterToJson(msg34_1, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<OptionExerciseGapReportEx>() { new OptionExerciseGapReportEx(msg34_1) });
            }
            ///<summary>
            ///期权行权置换查询响应
            ///</summary>
            var msg35_1 = e as OptionExerciseGapReportList;
            if (msg35_1 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionExerciseGapReportList]:" + JsonHelper.SwifterToJson(msg35_1, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                List<OptionExerciseGapReportEx> mylist = new List<OptionExerciseGapReportEx>();
                if (msg35_1.Messages != null)
                {
                    msg35_1.Messages.ToList().ForEach(x => mylist.Add(new OptionExerciseGapReportEx(x)));
                }
                HttpChannel.PubMsg(mylist, null, null, null, 0, "DataCoach", null, msg35_1.IsLast, msg35_1.IsHistory, msg35_1.IsSuccess);
            }
            ///<summary>
            ///期权备兑可划转证券列表查询响应
            ///</summary>
            var msg39list = e as OptionCoveredTransferAvailableSecurityList;
            if (msg39list != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][OptionCoveredSecuritiesList]:" + JsonHelper.SwifterToJson(msg39list, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg39list.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg39list.IsLast, false, msg39list.IsSuccess);
            }
            ///<summary>
            ///新股配额信息查询响应
            ///</summary>
            var msg42list = e as IPOQuotaList;
            if (msg42list != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][IPOQuotaList]:" + JsonHelper.SwifterToJson(msg42list, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg42list.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg42list.IsLast, msg42list.IsHistory, msg42list.IsSuccess);
            }
            ///<summary>
            ///IPO证券信息通知订阅(单条推送)/响应请求(X43003)：新股证券信息查询响应(IPOSecurityList)
            ///</summary>
            var msg43list = e as IPOSecurityList;
            if (msg43list != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][IPOSecurityList]:" + JsonHelper.SwifterToJson(msg43list, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg43list.Messages.ToList(), null, null, null, 0, "DataCoach", null, msg43list.IsLast, msg43list.IsHistory, msg43list.IsSuccess);
            }
            //新股中签结果通知
            var msg44 = e as ApplyingNewStockIPOResultList;
            if (msg44 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ApplyingNewStockIPOResultList]:" + JsonHelper.SwifterToJson(msg44, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<ApplyingNewStockIPOResultList>() { msg44 }, null, null, null, 0, "DataCoach", null, msg44.IsLast, msg44.IsHistory, msg44.IsSuccess);
            }
            //网下申购下发
            var msg45 = e as HistoryNewStockMatchNOList;
            if (msg45 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][HistoryNewStockMatchNOList]:" + JsonHelper.SwifterToJson(msg45, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));

                HttpChannel.PubMsg(new List<HistoryNewStockMatchNOList>() { msg45 }, null, null, null, 0, "DataCoach", null, msg45.IsLast, msg45.IsHistory, msg45.IsSuccess);
            }
            #region 录入指令(送审版)
            ///<summary>
            ///指令订单推送订阅
            ///<para>订阅消息：统一指令订单推送订阅(InstructionOrderInfo)</para>
            ///响应请求(X19001)：录入指令订单请求响应(InstructionOrderInfo)
            ///</summary>
            var msg45_2 = e as InstructionOrder;
            if (msg45_2 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][InstructionOrder]:" + JsonHelper.SwifterToJson(msg45_2, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<InstructionOrder>() { msg45_2 });
            }
            ///<summary>
            ///指令篮子推送
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：指令篮子推送</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg46_2 = e as InstructionBasket;
            if (msg46_2 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][InstructionBasket]:" + JsonHelper.SwifterToJson(msg46_2, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<InstructionBasket>() { msg46_2 });
            }
            ///<summary>
            ///客户指令订单报告列表
            ///<para>响应请求：X19095</para>
            ///<para>订阅消息：客户指令订单报告列表</para>
            ///</summary>
            var msg47_2 = e as ClientInstructionReportList;
            if (msg47_2 != null)
            {
                // Both branches log the same thing. Only the payload shape differs: rows when
                // live, the whole list object when history.
                if (msg47_2.IsHistory == false)
                {
                    AppLog.TradeLogger.Info(() => "[[Sever][ClientInstructionReportList]:" + JsonHelper.SwifterToJson(msg47_2, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                    HttpChannel.PubMsg(msg47_2.Orders.ToList(), null, null, null, 0, "DataCoach", null, msg47_2.IsLast, msg47_2.IsHistory, msg47_2.IsSuccess);
                }
                else
                {
                    AppLog.TradeLogger.Info(() => "[[Sever][ClientInstructionReportList]:" + JsonHelper.SwifterToJson(msg47_2, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                    HttpChannel.PubMsg(new List<ClientInstructionReportList>() { msg47_2 }, null, null, null, 0, "DataCoach", null, msg47_2.IsLast, msg47_2.IsHistory, msg47_2.IsSuccess);
                }
            }
            ///<summary>
            ///客户指令篮子报告列表
            ///<para>响应请求：X19097</para>
            ///<para>订阅消息：客户指令篮子报告列表</para>
            ///</summary>
            var msg48_2 = e as ClientInstructionBasketReportList;
            if (msg48_2 != null)
            {
                if (msg48_2.IsHistory == false)
                {
                    AppLog.TradeLogger.Info(() => "[[Sever][ClientInstructionBasketReportList]:" + JsonHelper.SwifterToJson(msg48_2, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                    HttpChannel.PubMsg(msg48_2.Baskets.ToList(), null, null, null, 0, "DataCoach", null, msg48_2.IsLast, msg48_2.IsHistory, msg48_2.IsSuccess);
                }
                else
                {
                    AppLog.TradeLogger.Info(() => "[[Sever][ClientInstructionBasketReportList]:" + JsonHelper.SwifterToJson(msg48_2, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                    HttpChannel.PubMsg(new List<ClientInstructionBasketReportList>() { msg48_2 }, null, null, null, 0, "DataCoach", null, msg48_2.IsLast, msg48_2.IsHistory, msg48_2.IsSuccess);
                }
            }
            ///<summary>
            ///指令名称拒绝推送
            ///<para>响应请求：不涉及</para>
            ///<para>订阅消息：指令拒绝通知</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg49_2 = e as InstructionActionReject;
            if (msg49_2 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][InstructionActionReject]:" + JsonHelper.SwifterToJson(msg49_2, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<InstructionActionReject>() { msg49_2 });
            }
            #endregion
            #region 条件单策略
            ///<summary>
            ///客户条件TWAP策略模板
            ///列表响应：X21005推送列表：X21004
            ///</summary>
            var msg50_3_attay = e as ClientStrategyTemplateList;
            if (msg50_3_attay != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientStrategyTemplateList]:" + JsonHelper.SwifterToJson(msg50_3_attay, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // Templates are ordered by TemplateId and instructions by StrategyId, giving
                // receivers a stable order across pages.
                HttpChannel.PubMsg(msg50_3_attay.Templates.OrderBy(x => x.TemplateId).ToList(), null, null, null, 0, "DataCoach", null, msg50_3_attay.IsLast, false, msg50_3_attay.IsSuccess);
            }
            ///<summary>
            ///客户条件TWAP策略执行
            ///<para>响应编码：Y21003</para>
            ///<para>推送：X21004</para>
            ///</summary>
            var msg51_3_attay = e as ClientStrategyInstructionList;
            if (msg51_3_attay != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientStrategyInstructionList]:" + JsonHelper.SwifterToJson(msg51_3_attay, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg51_3_attay.Instructions.OrderBy(x => x.StrategyId).ToList(), null, null, null, 0, "DataCoach", null, msg51_3_attay.IsLast, false, msg51_3_attay.IsSuccess);
            }
            ///<summary>
            ///客户条件TWAP策略模板订阅
            ///</summary>
            var msg52 = e as StrategyTemplateReport;
            if (msg52 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][StrategyTemplateReport]:" + JsonHelper.SwifterToJson(msg52, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<StrategyTemplateReport>() { msg52 }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            ///<summary>
            ///客户条件TWAP策略执行订阅或响应Y21003
            ///推送: X21004
            ///</summary>
            var msg53 = e as StrategyInstruction;
            if (msg53 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][StrategyInstruction]:" + JsonHelper.SwifterToJson(msg53, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<StrategyInstruction>() { msg53 }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            ///<summary>
            ///客户条件TWAP策略执行对应Y21003
            ///推送: X21004
            ///</summary>
            var msg54 = e as StrategyInstructionReport;
            if (msg54 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][StrategyInstructionReport]:" + JsonHelper.SwifterToJson(msg54, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<StrategyInstructionReport>() { msg54 }, null, null, null, 0, "DataCoach", null, true, false, true);
                // The report is published, then its nested instruction is published separately, so
                // the instruction list view updates from the report as well.
                if (msg54.Instruction != null)
                {
                    List<StrategyInstruction> rs = new List<StrategyInstruction>();
                    rs.Add(msg54.Instruction);
                    HttpChannel.PubMsg(rs, null, null, null, 0, "DataCoach", null, true, false, true);
                }
            }
            ///<summary>
            ///指令否决
            ///<para>响应请求：否决策略指定通知 (StrategyActionReject)</para>
            ///<para>订阅消息：策略否决通知订阅(StrategyActionReject)</para>
            ///<para>子系统主动推送：不涉及</para>
            ///</summary>
            var msg55 = e as StrategyActionReject;
            if (msg55 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][StrategyActionReject]:" + JsonHelper.SwifterToJson(msg55, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<StrategyActionReject>() { msg55 }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            #endregion
            #region 配对交易
            ///<summary>
            ///配对交易策略查询响应
            ///</summary>
            var msg65_list = e as PairTradingStrategyList;
            if (msg65_list != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][PairTradingStrategyList]:" + JsonHelper.SwifterToJson(msg65_list, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg65_list.Reports.Select(x => new TRXPairTradingStrategy(x)).ToList(), null, null, null, 0, "DataCoach", null, msg65_list.IsLast, msg65_list.IsHistory, msg65_list.IsSuccess);
            }
            ///<summary>
            ///配对交易策略增加、修改、启动、暂停、停止、删除的响应
            ///</summary>
            var msg66 = e as PairTradingStrategyResponse;
            if (msg66 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][PairTradingStrategyResponse]:" + JsonHelper.SwifterToJson(msg66, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<TRXPairTradingStrategy>() { new TRXPairTradingStrategy(msg66.Strategy) }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            ///<summary>
            ///配对交易策略推送
            ///</summary>
            var msg67 = e as PairTradingStrategy;
            if (msg67 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][PairTradingStrategy]:" + JsonHelper.SwifterToJson(msg67, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<TRXPairTradingStrategy>() { new TRXPairTradingStrategy(msg67) }, null, null, null, 0, "DataCoach", null, true, false, true);
            }
            #endregion
            #region Convotc

            ///<summary>
            ///经纪机构账户结算资金和持仓记录查询响应  
            ///</summary>

            var msg56 = e as SettledCashAndSecurityRecordReportList;
            if (msg56 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Server][LogHelper.TradeLogger]:" + JsonHelper.SwifterToJson(msg56, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // IsHistory is passed as true and IsSuccess as true whatever the message holds, so
                // receivers treat these as successful history pages.
                HttpChannel.PubMsg(new List<SettledCashAndSecurityRecordReportList>() { msg56 }, null, DataOp.ADD, null, 0, "DataCoach", null, msg56.IsLast, true, true);
            }

            ///<summary>
            ///客户结算资金和持仓记录查询响应
            ///</summary>

            var msg57 = e as ClientFutureAssetReportList;
            if (msg57 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Server][LogHelper.TradeLogger]:" + JsonHelper.SwifterToJson(msg57, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<ClientFutureAssetReportList>() { msg57 }, null, DataOp.ADD, null, 0, "DataCoach", null, msg57.IsLast, true, true);
            }
            #endregion
            ///<summary>
            ///境内债回购申报确认代持份额
            ///</summary>
            var msg58 = e as RedemptionTradeRecordReportList;
            if (msg58 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Server][RedemptionTradeRecordReportList]:" + JsonHelper.SwifterToJson(msg58, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(msg58.Messages.ToList(), null, DataOp.ADD, null, 0, "DataCoach", null, msg58.IsLast, false, msg58.IsSuccess);
            }

            #region 交易订阅

            ///<summary>
            ///策略定单状态查询响应
            ///<para>响应请求：策略单订阅（StrategyOrderReport）</para>
            ///</summary>
            var msg59 = e as StrategyOrderReport;
            if (msg59 != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][TRXStrategyOrderReport]:" + JsonHelper.SwifterToJson(msg59, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // This passes no IsLast, history or success arguments, so PubMsg's defaults apply.
                HttpChannel.PubMsg(new List<StrategyOrderReport>() { msg59 }, null, DataOp.ADD, null, 0, "DataCoach", null);
            }

            ///<summary>
            ///下单审批记录上送订阅
            ///</summary>
            var msg60_list = e as OrderApprovalLogReportList;
            if (msg60_list != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientOrderApprovalLogReportList]:" + JsonHelper.SwifterToJson(msg60_list, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                HttpChannel.PubMsg(new List<OrderApprovalLogReportList>() { msg60_list }, null, DataOp.ADD, null, 0, "DataCoach", null, msg60_list.IsLast, true, msg60_list.IsSuccess);
            }

            ///<summary>
            ///客户策略定单报告列表
            ///</summary>
            var msg59_list = e as ClientStrategyOrderReportList;
            if (msg59_list != null)
            {
                AppLog.TradeLogger.Info(() => "[[Sever][ClientStrategyOrderReportList]:" + JsonHelper.SwifterToJson(msg59_list, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                if (!msg59_list.IsHistory)
                    HttpChannel.PubMsg(msg59_list.Messages.ToList(), null, DataOp.ADD, null, 0, "DataCoach", null, msg59_list.IsLast, false, msg59_list.IsSuccess);
                else
                    HttpChannel.PubMsg(new List<ClientStrategyOrderReportList>() { msg59_list }, null, DataOp.ADD, null, 0, "DataCoach", null, msg59_list.IsLast, msg59_list.IsHistory, msg59_list.IsSuccess);
            }
            #endregion
            #region 极速资金

            ///<summary>
            ///[极速]银行转账请求结果推送
            ///</summary>
            var msg60 = e as BankTransferRecord;
            if (msg60 != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][ForceRefreshBankBalance]:" + JsonHelper.SwifterToJson(msg60, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // This repeats the null test of the enclosing branch.
                if (msg60 != null)
                {
                    // The field is cleaned in place on the received message, then cleaned again
                    // when it is copied below. Both calls throw if RejectReason is null.
                    msg60.RejectReason = msg60.RejectReason.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                    HttpChannel.PubMsg(new List<BankBalanceRecord> { new BankBalanceRecord
                    {
                        Status = msg60.Status,
                        Balance = msg60.Balance,
                        Source = (Structs.CashTransferSource)msg60.Source,
                        EntrustNo = msg60.EntrustNo,
                        FundAccount = msg60.FundAccount,
                        BankName = msg60.BankName,
                        RejectReason = msg60.RejectReason.Replace("\n","").Replace(" ","").Replace("\t","").Replace("\r",""),
                        TransferTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(msg60.TransferTime),
                        PostBalance = msg60.PostBalance,
                        BankErrorInfo = msg60.BankErrorInfo,
                        TradeName = msg60.TradeName
                    }}, null, null, null, 0, "DataCoach", null);
                }
            }
            ///<summary>
            ///修改密码请求记录列表查询
            ///</summary>
            var msg61 = e as ModifyPasswordReport;
            if (msg61 != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][TRXModifyPassword]:" + JsonHelper.SwifterToJson(msg61, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                if (msg61 != null)
                {
                    HttpChannel.PubMsg(new List<ModifyPasswordReport> { msg61 }, null, null, null, 0, "DataCoach", null);
                    // A result always shows a notice: the server text on failure and a fixed
                    // message on success.
                    if (msg61.IsSuccess == false) Toast.Show(msg61.Text);
                    else Toast.Show("[密码]修改成功");
                }
            }
            #endregion
            #region 极速资金
            ///<summary>
            ///查询两部定户的账户余额
            ///</summary>
            var msg62 = e as QueryTwoMarketAccountCashReport;
            if (msg62 != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][QueryTwoMarketAccountCashReport]:" + JsonHelper.SwifterToJson(msg62, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                if (msg62.IsSuccess == true)
                {
                    List<TwoMarketAccountCashEx> twoMarketAccountCashExlist = new List<TwoMarketAccountCashEx>();
                    // Rows are produced only when both sides have entries. If either is empty,
                    // nothing is published and no notice shows.
                    if (!(msg62.SelfSystems.IsNullOrEmpty() || msg62.PeerSystems.IsNullOrEmpty()))
                    {
                        foreach (var self in msg62.SelfSystems)
                        {
                            // Cross product: every own-side entry is paired with every peer entry.
                            // Two self entries and three peer entries give six rows, each with the
                            // self Account and the two AvailableBalance values.
                            foreach (var peer in msg62.PeerSystems)
                            {
                                TwoMarketAccountCashEx twoMarketAccountCashEx = new TwoMarketAccountCashEx();

                                twoMarketAccountCashEx.Account = self.Account;
                                twoMarketAccountCashEx.SelfSystemAmount = self.AvailableBalance;
                                twoMarketAccountCashEx.PeerSystemAmount = peer.AvailableBalance;

                                twoMarketAccountCashExlist.Add(twoMarketAccountCashEx);
                            }
                        }

                        HttpChannel.PubMsg(twoMarketAccountCashExlist, null, DataOp.ADD, null, 0, "DataCoach", null, true, false, true);
                    }
                }
                else
                    Toast.Show(msg62.Text);
            }
            ///<summary>
            ///查询定时划款任务列表
            ///</summary>
            var msg63 = e as QueryTwoMarketAccountCashBalanceTaskReport;
            if (msg63 != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][QueryTwoMarketAccountCashBalanceTaskReport]:" + JsonHelper.SwifterToJson(msg63, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                // On success with a null Task, nothing is published and no notice shows.
                if (msg63.IsSuccess == true)
                {
                    if (msg63.Task != null)
                    {
                        TwoMarketAccountCashBalanceTaskEx twoMarketAccountCashBalanceTaskEx = new TwoMarketAccountCashBalanceTaskEx();

                        twoMarketAccountCashBalanceTaskEx.Account = msg63.Task.Account;
                        twoMarketAccountCashBalanceTaskEx.Interval = msg63.Task.Interval;
                        twoMarketAccountCashBalanceTaskEx.Currency = msg63.Task.Currency;
                        twoMarketAccountCashBalanceTaskEx.DiffThreshold = msg63.Task.DiffThreshold;
                        twoMarketAccountCashBalanceTaskEx.Status = msg63.Task.Status;

                        twoMarketAccountCashBalanceTaskEx.MinAmount = msg63.Task.MinAmount;
                        // MinAmountSystem is stored as SelfPeerSystemType, the same in both task
                        // branches.
                        twoMarketAccountCashBalanceTaskEx.SelfPeerSystemType = msg63.Task.MinAmountSystem;

                        HttpChannel.PubMsg(new List<TwoMarketAccountCashBalanceTaskEx>() { twoMarketAccountCashBalanceTaskEx }, null, DataOp.ADD, null, 0, "DataCoach", null, true, false, true);
                    }
                }
                else
                    Toast.Show(msg63.Text);
            }

            ///<summary>
            ///定时划款任务推送
            ///</summary>
            var msg64 = e as TwoMarketAccountCashBalanceReport;
            if (msg64 != null)
            {
                AppLog.ManageLogger.Info(() => "[[Sever][TwoMarketAccountCashBalanceReport]:" + JsonHelper.SwifterToJson(msg64, Swifter.Json.JsonFormatterOptions.PrettyNonUnicode));
                if (msg64.IsSuccess == true)
                {
                    if (msg64.Task != null)
                    {
                        TwoMarketAccountCashBalanceTaskEx twoMarketAccountCashBalanceTaskEx = new TwoMarketAccountCashBalanceTaskEx();

                        twoMarketAccountCashBalanceTaskEx.Account = msg64.Task.Account;
                        twoMarketAccountCashBalanceTaskEx.Interval = msg64.Task.Interval;
                        twoMarketAccountCashBalanceTaskEx.Currency = msg64.Task.Currency;
                        twoMarketAccountCashBalanceTaskEx.DiffThreshold = msg64.Task.DiffThreshold;
                        twoMarketAccountCashBalanceTaskEx.Status = msg64.Task.Status;
                        twoMarketAccountCashBalanceTaskEx.SelfPeerSystemType = msg64.Task.MinAmountSystem;
                        twoMarketAccountCashBalanceTaskEx.MinAmount = msg64.Task.MinAmount;

                        HttpChannel.PubMsg(new List<TwoMarketAccountCashBalanceTaskEx>() { twoMarketAccountCashBalanceTaskEx }, null, DataOp.ADD, null, 0, "DataCoach", null, true, false, true);
                    }
                }
                else
                    Toast.Show(msg64.Text);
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
                // IsHistory is forced to true for this list whatever the message says.
                HttpChannel.PubMsg(new List<ClientUnusualTradeReportList>() { list }, null, DataOp.ADD, null, 0, "DataCoach", null, list.IsLast, true, list.IsSuccess);
                if (list.IsSuccess == false) Toast.Show(list.Text);
            }
            #endregion
        }
    }
}
