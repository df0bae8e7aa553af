/*
 * Receives pushed server messages (process and connection monitoring, alerts, logins, risk
 * warnings, reference data, strategy matches, fund transfers and shareholder meetings) and turns
 * each protobuf object into a local model. A typical handler copies fields into a Mon_, EX_ or Tra
 * model, converting timestamps and enum-like values on the way. It logs the raw message as
 * indented JSON, then hands the model to a `.Default` cache under a CacheKeys entry, to
 * LocalDataModel, or to a SaveToDB/BackupToDB step. Sixteen handlers catch every exception, log
 * only its message and drop that message. The four at the top have no try/catch, so their
 * exceptions reach whoever invoked them. Only the strategy-match handler takes a lock, appending
 * to strategyMatchInfos under syncObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Google.Protobuf.Collections;
using GALRETRA.API.Client.Interface;
using GALRETRA.UI.Chloe;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Managing;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Regions;
using Swifter.Json;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Structs.Serialize;
using MarketDataLib;
using MarketDataLib.EntityFramework.Entities;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using ErrorEvent = com.cytatix.jalratra.common.netcomm.proto.ErrorEvent;
using com.galretra.api.impl;

namespace GALRETRA.UI.Net
{
    public partial class UIClient
    {
        #region 报警、报错相关
        /// <summary>
        /// Has no try/catch, unlike the handlers further down, so any exception from the cache call
        /// propagates to the caller of this handler.
        /// </summary>
        void ReceiveCoveredSecuritiesFrozenReportDataFunc(CoveredSecuritiesFrozenReport coveredSecuritiesFrozenReport)
        {
            // The whole report object is stored as received, with no conversion; the selector
            // given alongside it picks TransactTime.
            CSS.CacheUtils.AddOrUpdate(coveredSecuritiesFrozenReport, x => x.TransactTime);
        }

        void ReceiveOptionCombinationExerciseReportDataFunc(OptionCombinationExerciseReport report)
        {
            // Same pattern as the frozen-report handler: stored unconverted, with TransactTime as
            // the selected property and no exception handling.
            CSS.CacheUtils.AddOrUpdate(report, x => x.TransactTime);
        }

        void ReceiveStrategyTemplateDataFunc(StrategyTemplate template)
        {
            // Stored as received, with TemplateId as the selected property.
            CSS.CacheUtils.AddOrUpdate(template, x => x.TemplateId);
        }

        void ReceiveStrategyInstructionDataFunc(StrategyInstruction strategyInstruction)
        {
            // Stored as received, with StrategyId as the selected property; an exception here also
            // escapes to the caller.
            CSS.CacheUtils.AddOrUpdate(strategyInstruction, x => x.StrategyId);
        }

        /// <summary>
        /// 交易进程运行情况
        /// </summary>
        void ReceiveProcessMsgDataFunc(ProcessMsg i)
        {
            // Everything inside the try, including the time conversion, is caught below, so a
            // malformed ProcessMsg is logged and skipped rather than stopping message dispatch.
            try
            {
                // The model is built before logging, so if ToDateTimeExact throws, the raw message
                // is never written to the default log, only the error line.
                var msg1 = new Mon_ProcessStatus
                {
                    Messages = i.Messages,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    ProcessStatus = i.ProcessStatus
                };

                Logging.Default("[Client][ProcessMsg]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                // Process status and intra-system connection models share the same cache key,
                // CacheKeys.TradingIntraSystemConnection, so both kinds of entry land in one keyed
                // collection.
                TradingIntraSystemConnection.Default.AddByKeySingleModel(CacheKeys.TradingIntraSystemConnection, msg1);
            }
            catch (Exception e)
            {
                // Only e.Message is logged; the stack trace and the offending message content are
                // not.
                Logging.Error($"[GALRETRA.UI.Net] ReceiveProcessMsgDataFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 交易进程内部连接情况
        /// </summary>
        void ReceiveProcessConnDataFunc(IntraSystemConnStatus i)
        {
            try
            {
                // Mirrors the process-status handler but keeps both ends of the link (local and
                // remote address plus remote process code) for the connection view.
                var msg2 = new Mon_ProcessConn
                {
                    LocalAddress = i.LocalAddress,
                    Messages = i.Messages,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    RemoteAddress = i.RemoteAddress,
                    RemoteProcessCode = i.RemoteProcessCode,
                    Status = i.Status
                };
                Logging.Default("[Client][IntraSystemConnStatus]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                // Uses the same key as ReceiveProcessMsgDataFunc, so status and connection entries
                // are mixed under CacheKeys.TradingIntraSystemConnection.
                TradingIntraSystemConnection.Default.AddByKeySingleModel(CacheKeys.TradingIntraSystemConnection, msg2);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveProcessConnDataFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 客户端连接情况
        /// </summary>
        void ReceiveClientConnDataFunc(UserConnStatus i)
        {
            try
            {
                var msg3 = new Mon_ClientConn
                {
                    ClientID = (Int64)i.ClientId,
                    LocalAddress = i.LocalAddress,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    RemoteAddress = i.RemoteAddress,
                    SessionToken = i.SessionToken,
                    Status = i.Status
                };
                Logging.Default("[Client][UserConnStatus]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                // Client connection entries go to TradingClientConnection; alerts, account and FIX
                // states below reuse that cache under different keys.
                TradingClientConnection.Default.AddByKeySingleModel(CacheKeys.TradingClientConnectionStatus, msg3);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveClientConnDataFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 监控告警信息
        /// </summary>
        void ReceiveAlertMsgDataFunc(AlertMessage i)
        {
            try
            {
                var msg4 = new Mon_AlertMsg
                {
                    Messages = i.Messages,
                    MsgLevel = i.MsgLevel,
                    MsgNo = i.MsgNo,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    MsgUID = i.MsgId,
                    ProcessCategory = i.ProcessCategory,
                    ProcessCode = i.ProcessCode
                };
                // Normalises the alert time by its Kind: UTC and Local stamps are kept as is, and
                // only Kind-less (Unspecified) stamps are replaced.
                switch (msg4.MsgTime.Kind)
                {
                    case DateTimeKind.Utc:
                        break;
                    case DateTimeKind.Local:
                        break;
                    case DateTimeKind.Unspecified:
                        // An Unspecified time is swapped for the result of GetDefaultTime, so the
                        // stored time no longer equals the converted MsgTime for these alerts.
                        msg4.MsgTime = msg4.MsgTime.GetDefaultTime();
                        break;
                    default:
                        // DateTimeKind has only three members, so this branch can fire only for an
                        // out-of-range cast value; the exception is caught below and the alert is
                        // dropped.
                        throw new ArgumentOutOfRangeException();
                }
                Logging.Default("[Client][AlertMessage]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                // The alert is stored in TradingClientConnection under
                // CacheKeys.TradingClientAlertMessage, not in a separate alert cache.
                TradingClientConnection.Default.AddByKeySingleModel(CacheKeys.TradingClientAlertMessage, msg4);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveAlertMsgDataFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 资金账户连接状态
        /// </summary>
        void ReceiveAccountConnDataFunc(AccountConnStateMsg i)
        {
            try
            {
                var msg5 = new Mon_AccountConn
                {
                    Account = (Int64)i.Account,
                    AccountState = i.AccountState,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    RealAccount = i.RealAccount,
                    SessionToken = i.SessionToken,
                    State = i.ConnState,
                    Text = i.Text
                };
                Logging.Default("[Client][AccountConnStateMsg]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                TradingClientConnection.Default.AddByKeySingleModel(CacheKeys.TradingAccountConn, msg5);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveAccountConnDataFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// Fix连接状态
        /// </summary>
        void ReceiveFixConnDataFunc(FIXConnStateMsg i)
        {
            try
            {
                // SessionId, connection type and state are copied straight across; only MsgTime is
                // converted.
                var msg6 = new Mon_FixConnStatus
                {
                    ConnectionType = i.ConnectionType,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    ProcessCode = i.ProcessCode,
                    SessionID = i.SessionId,
                    State = i.State,
                    Text = i.Text
                };
                Logging.Default("[Client][FIXConnStateMsg]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                TradingClientConnection.Default.AddByKeySingleModel(CacheKeys.TradingFIXConnMsg, msg6);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveFixConnDataFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 登录状态 （VerifyType:1.登录 2.异常掉线）
        /// </summary>
        void ReceiveClienLoginStatusFunc(ClientLoginStatus i)
        {
            try
            {
                // Builds the login record in one initializer; a failure in any conversion (JSON,
                // enum, time) aborts the whole record via the catch.
                var msg7 = new Mon_ClientLogin
                {
                    UserID = (Int64)i.ClientId,
                    LoginSite = JsonHelper.ToObject<LoginSite>(i.LoginSite),
                    LoginStatus = i.LoginStatus.ToEnum<LoginStatus>().GetValueOrDefault(),
                    LoginTime = i.LoginTime.ToDateTimeExact(),
                    RandomFlag = i.RandomFlag,
                    UIUser = i.IsUI,
                    Remark = i.Remark,
                    UserToken = i.SessionToken
                };
                Logging.Default("[Client][ClientLoginStatus]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                // Login records bypass the `.Default` caches and go through
                // LocalDataModel.SaveLoginStatus.
                LocalDataModel.SaveLoginStatus(msg7);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveClienLoginStatusFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 柜台下单告警
        /// </summary>
        void ReceiveRiskWarningMsgFunc(RiskWarningMsg i)
        {
            try
            {
                var msg8 = new Mon_RiskWarningMsg
                {
                    Account = i.Account,
                    ClientID = (Int64)i.ClientId,
                    ClOrdID = i.ClOrdId,
                    MsgTime = i.MsgTime.ToDateTimeExact(),
                    MsgUID = i.MsgId,
                    OrderID = i.OrderId,
                    ProcessCode = i.ProcessCode,
                    WarningMsg = i.WarningMsg
                };
                Logging.Default("[Client][RiskWarningMsg]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                // Risk warnings go to TradingCounterTrade rather than the connection caches used
                // by the monitoring handlers.
                TradingCounterTrade.Default.AddByKeySingleModel(CacheKeys.TradingRiskWarningMsg, msg8);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveRiskWarningMsgFunc 异常 e:{e.Message}");
            }
        }
        #endregion 报警、报错相关

        #region 基础信息相关

        /// <summary>
        /// 市场数据股票
        /// </summary>
        void ReceiveMarketSymbolDataFunc(CommonSecurityMarketDataInfoList i)
        {
            try
            {
                // The entire market-data list is passed on unconverted; any mapping happens inside
                // UpdateMarketData.
                MdSymbolInfoRes.UpdateMarketData(i);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveMarketSymbolDataFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 担保券
        /// </summary>
        void ReceiveMarginSecurityFunc(MarginSecurity i)
        {
            try
            {
                // Maps financing (Fin_) and securities-lending (Slo_) ratios and statuses; two
                // date formats are parsed, one day-only and one with milliseconds.
                var msg10 = new EX_MarginSecurity
                {
                    Asset_Price = i.AssetPrice,
                    Destination = i.Destination.Convert(),
                    Fin_Float_Ratio = i.FinancingFloatRatio,
                    Fin_Ratio = i.FinancingRatio,
                    Fin_Status = i.FinancingStatus,
                    MdSymbol = i.SymbolWithSuffix,
                    Slo_Float_Ratio = i.SecurityFloatRatio,
                    Slo_Ratio = i.SecurityRatio,
                    Slo_Status = i.SecurityStatus,
                    Symbol = i.Symbol,
                    TradingDay = i.TradingDay.ToDateTimeFromYYYYMMdd(),
                    UpdateTime = i.UpdateTime.ToDateTimeFromyyyyMMddHHmmssfff()
                };
                // Persisted through SaveToDB and neither cached nor logged, so a successful save
                // leaves no trace in the default log.
                EX_MarginSecurity.SaveToDB.Execute(msg10);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveMarginSecurityFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// ETF篮子成分证券
        /// </summary>
        void ReceiveETFBasketFunc(ETF i)
        {
            try
            {
                // Each leg becomes one EX_ETFBasket row, and every row repeats the parent fund's
                // FundIdWithSuffix as MdETFSymbol; if Legs is null the whole chain short-circuits
                // and msg12 is null.
                var msg12 = i.Legs?.Select(j => new EX_ETFBasket
                {
                    MdETFSymbol = i.FundIdWithSuffix,
                    Destination = j.Destination.Convert(),
                    DiscountRatio = j.DiscountRatio,
                    PremiumRatio = j.PremiumRatio,
                    Quantity = j.Quantity,
                    ReplaceFlag = j.ReplaceFlag,
                    ShCashSubstitute = j.ShCashSubstitution,
                    SzCreationCashSubstitute = j.SzCreationCashSubstitution,
                    SzRedemptionCashSubstitute = j.SzRedemptionCashSubstitution,
                    Symbol = j.Symbol,
                    MdSymbol = j.SymbolWithSuffix,
                    ShortName = ""
                }).ToDispatcherObservableCollection();

                // The whole basket is sent to BackupToDB in one call, possibly as null when the
                // ETF has no Legs collection.
                EX_ETFBasket.BackupToDB.Execute(msg12);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveETFBasketFunc 异常 e:{e.Message}");
            }
        }

        void ReceiveStrategyMatchInfosDataFunc(GALRETRA.API.SmartApi.StrategyMatchInfoVo row)
        {
            try
            {
                // Rows whose AppId differs from SystemConfigHelper.ExeOrder_AppId are ignored
                // without logging.
                if (row.AppId == SystemConfigHelper.ExeOrder_AppId)
                {
                    // The lock only protects strategyMatchInfos if every other reader and writer
                    // of that list takes the same syncObject.
                    lock (syncObject)
                    {
                        strategyMatchInfos.Add(new StrategyMatchInfo
                        {
                            SystemStrategyType = SystemStrategyHelper.GetSystemStrategyType(row),
                            AccountId = row.AccountId.Value,
                            AppId = row.AppId,
                            Status = row.Status.Value,
                            MatchTime = row.MatchTime,
                            InCoreTime = row.InCoreTime,
                            ErrorCode = row.ErrorCode.Value,
                            ParentOrderId = row.ParentOrderId.Value,
                            OrderId = row.OrderId.Value,
                            StrategyParams = row.GetStrategyParams(),
                            StrategyType = (GALRETRA.API.SmartApi.StrategyType)System.Enum.Parse(typeof(GALRETRA.API.SmartApi.StrategyType), row.StrategyType),
                            StrategyId = row.StrategyId.Value,
                            StrategyName = row.StrategyName,
                            ErrorMessage = row.ErrorMessage
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveStrategyMatchInfosDataFunc 异常 e:{ex.Message}");
            }
        }

        #endregion 基础信息相关

        #region 交易相关

        /// <summary>
        /// 划出入金响应报告
        /// </summary>
        void ReceiveFundTransferOrderFunc(TransferCashReport i)
        {
            try
            {
                var fundtransferorder = new TraFundTransferOrder
                {
                    Account = i.Account,
                    Amount = i.Amount,
                    Side = i.Side,
                    Currency = i.Currency,
                    Status = i.Status,
                    RequestId = i.RequestId,
                    Text = i.Text.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", ""),
                    OrderId = i.OrderId,
                    TransactTime = i.TransactTime.ToDateTimeFromyyyyMMddHHmmssfff()
                };
                Logging.Default("[Client][TransferCashReport]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                // Transfer orders and transfer flows share TradingOperation but use separate
                // CacheKeys.
                TradingOperation.Default.AddByKeySingleModel(CacheKeys.TradingFundTransferOrder, fundtransferorder);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveFundTransferOrderFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 划出入金流水响应报告
        /// </summary>
        void ReceiveFundTransferFlowFunc(NonTradeableCashRecordReport i)
        {
            try
            {
                // Flow records are copied field by field; only BusinessTime needs conversion.
                var fundtransferflow = new TraFundTransferFlow
                {
                    TransferType = i.TransferType,
                    Account = i.Account,
                    AvailableAmount = i.AvailableAmount,
                    Amount = i.Amount,
                    BusinessName = i.BusinessName,
                    Currency = i.Currency,
                    BusinessType = i.BusinessType,
                    RecordId = i.RecordId,
                    BusinessTime = i.BusinessTime.ToDateTimeFromyyyyMMddHHmmssfff()
                };
                Logging.Default("[Client][NonTradeableCashRecordReport]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
                TradingOperation.Default.AddByKeySingleModel(CacheKeys.TradingFundTransferFlow, fundtransferflow);
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveFundTransferFlowFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 查询股东会列表响应
        /// </summary>
        void ReceiveQryMeetingListDataFunc(ShareholderMeeting i)
        {
            try
            {
                // Three date strings are parsed day-only; a bad value in any of them rejects the
                // whole meeting record.
                var shareholderMeetingList = new EX_Meeting
                {
                    BeginDate = i.BeginDate.ToDateTimeFromYYYYMMdd(),
                    CompanyCode = i.CompanyCode,
                    CompanyName = i.CompanyName,
                    Destination = i.Destination.Convert(),
                    EndDate = i.EndDate.ToDateTimeFromYYYYMMdd(),
                    MeetingName = i.MeetingName,
                    MeetingSequence = i.MeetingSequence,
                    MeetingType = i.MeetingType,
                    RegisterDate = i.RegisterDate.ToDateTimeFromYYYYMMdd()
                };
                // The save happens before logging, so if SaveToDB throws, the raw meeting message
                // is never logged.
                EX_Meeting.SaveToDB.Execute(shareholderMeetingList);
                // Although the variable is named as a list, a single meeting is logged and saved
                // per call.
                Logging.Default("[Client][ShareholderMeetingList]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveQryMeetingListDataFunc 异常 e:{e.Message}");
            }
        }

        /// <summary>
        /// 查询股东会表决列表响应
        /// </summary>
        void ReceiveQryShareholderVoteDataFunc(MeetingProposal i)
        {
            try
            {
                var meetingProposalList = new EX_Vote
                {
                    Destination = i.Destination.Convert(),
                    MeetingSequence = i.MeetingSequence,
                    NumControl = i.NumControl,
                    ProposalCode = i.ProposalCode,
                    ProposalName = i.ProposalName,
                    ProposalRelation = i.ProposalRelation,
                    VoteCode = i.VoteCode,
                    VoteType = i.VoteType.ToEnum<ProposalType>().GetValueOrDefault()
                };
                // As with meetings, the proposal is saved before it is logged, so a failed save
                // skips the default log entry.
                EX_Vote.SaveToDB.Execute(meetingProposalList);
                Logging.Default("[Client][MeetingProposalList]:" + JsonHelper.SwifterToJson(i, JsonFormatterOptions.Indent));
            }
            catch (Exception e)
            {
                Logging.Error($"[GALRETRA.UI.Net] ReceiveQryShareholderVoteDataFunc 异常 e:{e.Message}");
            }
        }

        #endregion 交易相关
    }
}
