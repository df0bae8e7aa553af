/*
 * Receives trading-server callbacks and forwards each result to the UI through HttpChannel.PubMsg,
 * either wrapped in a one-element list or as the report's own item list with its IsLast flag. Most
 * handlers first call CheckReq, which removes the pending request from HttpChannel.OptionDic, logs
 * how long the request took and, for history callbacks, logs the whole payload. Order and position
 * query pages are buffered per RequestID in two dictionaries and published together once the last
 * page arrives. Connection and login callbacks update the shared UIClient and post connection
 * state to MessageHub, but skip these updates once the client is logged out.
 */
using com.galretra.api;
using com.galretra.api.managing;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Structs;
using Swifter.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;
using com.galretra.api.impl;

namespace GALRETRA.UI.Net
{
    /// <summary>
    /// Implements both callback interfaces, so a single instance can serve the managing API and the
    /// trading API while sharing one client and one set of page buffers.
    /// </summary>
    public class TradeCallback : ManagingSpi, GALRETRASpi
    {
        /// <summary>
        /// The injected client holds login state (IsLogin, SessionID, ErrorMessage) and the socket
        /// flags that OnConnected reads.
        /// </summary>
        private readonly UIClient client;

        /// <summary>
        /// Holds order query pages keyed by RequestID. An entry is created by the first page of a
        /// request and removed after the page with IsLast has been published.
        /// </summary>
        private readonly Dictionary<long, List<TRXOrderReport>> orderMap = new Dictionary<long, List<TRXOrderReport>>();

        /// <summary>
        /// Holds position query pages keyed by RequestID, with the same lifetime rule as orderMap.
        /// </summary>
        private readonly Dictionary<long, List<TRXPosition>> positionMap = new Dictionary<long, List<TRXPosition>>();

        public TradeCallback(UIClient client)
        {
            this.client = client;
        }

        public void OnCancelReject(TRXOrderCancelReject report)
        {
            // The pending request is looked up by the ClientOrderID carried in the reject, not by
            // a separate request ID.
            CheckReq(report.ClientOrderID, report);
            HttpChannel.PubMsg(new List<TRXOrderCancelReject>() { report });
        }

        public void OnCollateralOrderReport(TRXCollateralOrderReport report)
        {
            CheckReq(report.ClientOrderID, report);
            HttpChannel.PubMsg(new List<TRXCollateralOrderReport>() { report });
        }

        public void OnConnected(TRXServerType severType, string url)
        {
            // The reconnect is logged before the login check, so it is recorded even after logout.
            GALRETRA.UI.Utility.AppLog.ShellLogger.Info("[" + severType.GetDescription() + "]连接恢复");
            #region 避免已退出账户还在操作
            // After logout, no connection state is posted, so the UI's indicators stay as the
            // logout left them.
            if (!HttpChannel.Client.IsLogin)
            {
                return;
            }
            #endregion
            GALRETRA.UI.Structs.NetState state = GALRETRA.UI.Structs.NetState.UnConnect;
            // Each server type reports the state of its own socket; an unknown type stays UnConnect
            // even though a connection was just restored.
            if (severType == TRXServerType.Authentification)
            {
                state = client.Connection.IsAuthSocketConnected ? GALRETRA.UI.Structs.NetState.Connect : GALRETRA.UI.Structs.NetState.UnConnect;
            }
            else if (severType == TRXServerType.Trading)
            {
                state = client.Connection.IsTradingSocketConnected ? GALRETRA.UI.Structs.NetState.Connect : GALRETRA.UI.Structs.NetState.UnConnect;
            }
            else if (severType == TRXServerType.Querying)
            {
                state = client.Connection.IsQuerySocketConnected ? GALRETRA.UI.Structs.NetState.Connect : GALRETRA.UI.Structs.NetState.UnConnect;
            }
            // The cast from TRXServerType to ServerType uses the underlying numeric value, so each
            // server type maps to the ServerType member with the same number.
            MessageHub.PubAppMsg(new KeyValuePair<GALRETRA.UI.Structs.ServerType, GALRETRA.UI.Structs.NetState>((GALRETRA.UI.Structs.ServerType)severType, state));
        }

        public void OnCreditCashRepayReport(TRXCreditCashRepayReport report)
        {
            // Repay reports are matched to the pending request by RequestID, unlike order reports,
            // which use ClientOrderID.
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(new List<TRXCreditCashRepayReport>() { report });
        }

        public void OnCreditSecurityRepayReport(TRXCreditSecurityRepayReport report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(new List<TRXCreditSecurityRepayReport>() { report });
        }

        public void OnDisconnected(TRXServerType severType, string url, string errorMessage)
        {
            #region 避免已退出账户还在操作
            // The check runs before the warning is logged, so disconnects after logout leave no
            // log entry.
            if (!HttpChannel.Client.IsLogin)
            {
                return;
            }
            #endregion
            GALRETRA.UI.Utility.AppLog.ShellLogger.Warn("[" + severType.GetDescription() + "]连接断开");
            // A disconnect always posts UnConnect, without reading the socket flags that
            // OnConnected checks.
            MessageHub.PubAppMsg(new KeyValuePair<GALRETRA.UI.Structs.ServerType, GALRETRA.UI.Structs.NetState>((GALRETRA.UI.Structs.ServerType)severType, GALRETRA.UI.Structs.NetState.UnConnect));
        }

        public void OnLogin(TRXLoginResponse loginResponse)
        {
            // This login result only updates the client; unlike OnUILogin, nothing is published to
            // HttpChannel.
            if (loginResponse.IsSuccess)
            {
                GALRETRA.UI.Utility.AppLog.ShellLogger.Info(() => "TRXLoginResponse:" + loginResponse.SwifterToJson());
                client.IsLogin = true;
                client.SessionID = loginResponse.SessionID;
            }
            else
            {
                GALRETRA.UI.Utility.AppLog.ShellLogger.Error(() => "LoginFailed:" + loginResponse.ErrorMessage);
                GALRETRA.UI.CSS.Toast.Show(loginResponse.ErrorMessage);
                client.IsLogin = false;
                client.ErrorMessage = loginResponse.ErrorMessage;
            }
        }

        public void OnLogout(bool success, string errMsg)
        {
            // Clears the flag on UIClient.Instance rather than on the injected client field, and
            // does so whether or not the logout succeeded.
            UIClient.Instance.IsLogin = false;
            //账户注销
            GALRETRA.UI.Utility.AppLog.ShellLogger.Info(() => "App注销 信息:" + errMsg);
        }

        public void OnOrderEvent(TRXOrderReport report)
        {
            CheckReq(report.ClientOrderID, report);
            HttpChannel.PubMsg(new List<TRXOrderReport>() { report });
        }

        public void OnQueryBalance(TRXBalanceList report)
        {
            CheckReq(report.RequestID, report);
            // Each page's Balances list is published as it arrives. The receiver uses isLast to
            // know when the query is complete, so no buffering happens here.
            HttpChannel.PubMsg(value: report.Balances, isLast: report.IsLast);
        }

        public void OnQueryBorrowingSecurity(TRXBorrowingSecurityList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.BorrowingSecuritys, isLast: report.IsLast);
        }

        public void OnQueryCollateralOrder(TRXCollateralOrderReportList report)
        {
            CheckReq(report.RequestID, report);
            // The whole report list is wrapped and published, so the receiver gets page metadata
            // as well as the items.
            HttpChannel.PubMsg(new List<TRXCollateralOrderReportList>() { report }, isLast: report.IsLast);
        }

        public void OnQueryCollateralSecurity(TRXCollateralSecurityList report)
        {
            CheckReq(report.RequestID, report);
            // The null-conditional short-circuits the whole Select/ToList chain, so a page with no
            // CollateralSecurities publishes null rather than an empty list. MdSymbol joins the
            // symbol and the market name with a dot, and FundStatus and Status are cast by numeric
            // value.
            HttpChannel.PubMsg(value: report.CollateralSecurities?
                .Select(i => new EX_CollateralSecurity()
                {
                    AssetPrice = i.AssetPrice,
                    ConversionRate = i.ConversionRate,
                    DeskId = i.DeskID,
                    Destination = i.Market,
                    FloatRatio = i.FloatRate,
                    MdSymbol = $"{i.Symbol}.{i.Market.GetMarketName()}",
                    SellBuyStatus = (FundStatus)i.FundStatus,
                    Status = (com.cytatix.jalratra.common.netcomm.proto.SecurityStatus)i.Status,
                    Symbol = i.Symbol,
                    TradingDay = i.TradingDay,
                    UpdateTime = i.UpdateTime
                })
                .ToList(), isLast: report.IsLast);
        }

        public void OnQueryCreditAsset(TRXCreditAssetList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.CreditAssets, isLast: report.IsLast);
        }

        public void OnQueryCreditCashReapy(TRXCreditCashRepayReportList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.Reports, isLast: report.IsLast);
        }

        public void OnQueryCreditSecurityReapy(TRXCreditSecurityRepayReportList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.Reports, isLast: report.IsLast);
        }

        public void OnQueryFinancingLiability(TRXFinancingLiabilityList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.FinancingLiabilities, isLast: report.IsLast);
        }

        public void OnQueryFutureContracts(TRXFutureContractList report)
        {
            CheckReq(report.RequestID, report);
            // Unlike other queries this one is marked as a query result, and ShortName is filled
            // from FullName. A contract's last trading day is its expiry (the contract carries no
            // other), which 期货展期 compares to offer the later contracts.
            HttpChannel.PubMsg(value: report.Contracts?.Select(i => new EX_Future()
            {
                LastDeliveryDate = i.EndDeliveryDate,
                SettlementDate = i.StartDeliveryDate,
                ExpireDate = i.ExpireDate,
                LastTradeDate = i.ExpireDate,
                EffectiveDate = i.OpenDate,
                CreateDate = i.CreateDate,
                TickSize = i.TickSize,
                ContactMultiplier = i.VolumeMultiple,
                LongMarginRatio = i.LongMarginRatio,
                MinLimitOrderVolume = i.MinLimitOrderVolume,
                MinMarketOrderVolume = i.MinMarketOrderVolume,
                MaxMarketOrderVolume = i.MaxMarketOrderVolume,
                DeliveryMonth = i.DeliveryMonth,
                DeliveryYear = i.DeliveryYear,
                ProductID = i.ProductID,
                Market = i.Market,
                Symbol = i.Symbol,
                MaxLimitOrderVolume = i.MaxLimitOrderVolume,
                ShortMarginRatio = i.ShortMarginRatio,
                MdSymbol = i.SymbolWithSuffix,
                FullName = i.FullName,
                ShortName = i.FullName,
                IsTrading = i.IsTrading,
                ExtensionType = i.ExtensionType
            }).ToList(), askedDataType: DataOp.QUYF, isLast: report.IsLast);
        }

        public void OnQueryHistoryBalance(TRXBalanceList report)
        {
            CheckReq(report.RequestID, report);
            // Each history callback wraps the page report itself and publishes it at once with
            // isHistory set. Pages are not merged here, unlike the current-day order and position
            // queries.
            HttpChannel.PubMsg(value: new List<TRXBalanceList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistoryCollateralOrder(TRXCollateralOrderReportList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXCollateralOrderReportList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistoryCreditAsset(TRXUICreditAssetList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXUICreditAssetList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistoryCreditCashReapy(TRXCreditCashRepayReportList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXCreditCashRepayReportList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistoryCreditSecurityReapy(TRXCreditSecurityRepayReportList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXCreditSecurityRepayReportList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistoryFinancingLiability(TRXUIFinancingLiabilityList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXUIFinancingLiabilityList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistoryOrder(TRXOrderReportList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXOrderReportList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistoryPosition(TRXPositionList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXPositionList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistorySecurityLiability(TRXUISecurityLiabilityList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXUISecurityLiabilityList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryHistoryTrade(TRXTradeReportList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXTradeReportList>() { report }, isLast: report.IsLast, isHistory: true);
        }

        public void OnQueryOrder(TRXOrderReportList report)
        {
            CheckReq(report.RequestID, report);
            // The buffer is created on the first page for this RequestID, so later pages of the
            // same request append to it.
            if (!orderMap.ContainsKey(report.RequestID))
            {
                orderMap.Add(report.RequestID, new List<TRXOrderReport>());
            }
            if (!report.Orders.IsEmpty())
            {
                orderMap[report.RequestID].AddRange(report.Orders);
            }
            if (report.IsLast)
            {
                // The pages are merged and sorted by OrderID into the final report's Orders. For
                // example, a first page with orders 7 and 3 and a last page with order 5 publish
                // one report listing 3, 5 and 7. OrderBy is stable, so equal OrderIDs keep their
                // arrival order.
                report.Orders = orderMap[report.RequestID].OrderBy(i => i.OrderID).ToList();
                HttpChannel.PubMsg(new List<TRXOrderReportList>() { report }, isLast: report.IsLast);
                // Removing the entry after publishing lets a later query that reuses the RequestID
                // start from an empty buffer.
                orderMap.Remove(report.RequestID);
            }
        }

        /// <summary>
        /// Pages are accumulated per RequestID, so two position queries answered at the same
        /// time keep their pages apart.
        /// </summary>
        public void OnQueryPosition(TRXPositionList report)
        {
            CheckReq(report.RequestID, report);
            if (!positionMap.ContainsKey(report.RequestID))
            {
                positionMap.Add(report.RequestID, new List<TRXPosition>());
            }
            // A page whose Positions is null adds nothing but still counts, so a null last page
            // publishes whatever earlier pages held.
            if (report.Positions != null)
            {
                positionMap[report.RequestID].AddRange(report.Positions);
            }
            if (report.IsLast)
            {
                // The request's buffer is published whole and then dropped from the map.
                HttpChannel.PubMsg(positionMap[report.RequestID], isLast: report.IsLast);
                // The positions themselves are published, not the report, so the receiver gets no
                // page metadata.
                positionMap.Remove(report.RequestID);
            }
        }

        public void OnQuerySecurityLiability(TRXSecurityLiabilityList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.SecurityLiabilities, isLast: report.IsLast);
        }

        public void OnQueryStandardCouponPosition(TRXPositionList report)
        {
            // Only the position fields needed by StandardCoupon are copied. A null Positions list
            // gives a null positionList, and null is what gets published.
            var positionList = report.Positions?.ConvertAll(i => new StandardCoupon()
            {
                AvailableQty = i.AvailableQty,
                FrozenQty = i.FrozenQty,
                HedgeFlag = i.HedgeFlag,
                LatestQty = i.LatestQty,
                Margin = i.Margin,
                Market = i.Market,
                Side = i.Side,
                Symbol = i.Symbol,
                TradeUnit = i.TradeUnit,
                YesterdayQty = i.YesterdayQty
            });
           // CheckReq gets the converted list rather than the report. Because this method's name
           // has no "History", the data is not logged and only the timing entry is written.
           CheckReq(report.RequestID, positionList);
            HttpChannel.PubMsg(value:positionList, isLast: report.IsLast);
        }

        public void OnQueryTrade(TRXTradeReportList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: new List<TRXTradeReportList>() { report }, isLast: report.IsLast);
        }

        public void OnQueryUICreditAsset(TRXUICreditAssetList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.CreditAssets, isLast: report.IsLast);
        }

        public void OnQueryUIFinancingLiability(TRXUIFinancingLiabilityList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.FinancingLiabilities, isLast: report.IsLast);
        }

        public void OnQueryUISecurityLiability(TRXUISecurityLiabilityList report)
        {
            CheckReq(report.RequestID, report);
            HttpChannel.PubMsg(value: report.SecurityLiabilities, isLast: report.IsLast);
        }

        public void OnResumeReject(TRXAlgoOrderResumeReject report)
        {
            // No CheckReq is done here, so the algo resume reject neither clears a pending request
            // nor logs timing.
            HttpChannel.PubMsg(new List<TRXAlgoOrderResumeReject>() { report });
        }

        public void OnRiskWarning(TRXRiskWarningMessage report)
        {
            // The risk warning is mapped into the monitor message type; TradeUnit becomes Account
            // and Process becomes ProcessCode.
            HttpChannel.PubMsg(new List<Mon_RiskWarningMsg>() { new Mon_RiskWarningMsg()
            {
                Account=report.TradeUnit ,
                ClientID=report.ClientID ,
                ClOrdID=report.ClientOrderID,
                MsgTime=report.WarningTime,
                MsgUID=report.MessageID,
                OrderID=report.OrderID,
                ProcessCode=report.Process,
                WarningMsg=report.WarningMessage
            } });
        }

        public void OnSuspendReject(TRXAlgoOrderSuspendReject report)
        {
            HttpChannel.PubMsg(new List<TRXAlgoOrderSuspendReject>() { report });
        }

        public void OnTradeEvent(TRXTradeReport report)
        {
            // Trades are matched to pending requests by OrderID.
            CheckReq(report.OrderID, report);
            HttpChannel.PubMsg(new List<TRXTradeReport>() { report });
            // The user config is read on every trade, so turning trade tips on or off takes effect
            // at the next fill.
            var userConfig = DataCoachGet.GetUserConfig.Invoke();
            if (userConfig.IsTradeTip)
            {
                // The stock lookup runs on the callback thread, and only the balloon display is
                // marshalled to the UI thread.
                var stock = DataCoachGet.GetStockByMarket.Invoke(report.Symbol, report.Market);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // The text shows side, short name (or the raw symbol if the stock is not
                    // found) and quantity. The N0 format adds group separators with no decimals,
                    // so 12500 shows as 12,500 in cultures that use a comma.
                    NotifyIcon.NotifyIconUnitl.ShowBalloonTip(new NotifyIcon.CustomBalloon($"[{report.Side.GetDescription()}] {(stock?.ShortName ?? report.Symbol)} 成交 {report.TradeQuantity:N0}", null, GALRETRA.UI.Utility.BeepType.Success), PopupAnimation.Scroll, 8000);
                });
            }
        }

        public void OnTradeUnitStatus(TRXTradeUnitConnStatusNotice report)
        {
            // The full connection-status notice is written to the trade log as JSON before being
            // published.
            AppLog.TradeLogger.Info(() => report.SwifterToJson());
            HttpChannel.PubMsg(new List<TRXTradeUnitConnStatusNotice>() { report });
        }

        public void OnUILogin(TRXUILoginResponse report)
        {
            AppLog.ManageLogger.Info(() => "[Server]:[TRXUILoginResponse] " + report.SwifterToJson());
            if (report.IsSuccess)
            {
                client.IsLogin = true;
                client.SessionID = report.SessionID;
                client.RandomFlag = report.RandomFlag;
                // ClientID comes from LoginInfo.UserName in both branches, not from the response.
                client.ClientID = LoginInfo.UserName;
                // The server's user type is matched to the local UserType enum by name. If no name
                // matches, FirstOrDefault gives default(UserType).
                LoginInfo.UserType = this.Enums<UserType>().FirstOrDefault(i => i.ToString() == report.UserType.ToString());
                // TrueUserType keeps the user type the login produced.
                LoginInfo.TrueUserType = LoginInfo.UserType;
            }
            else
            {
                AppLog.ManageLogger.Info(() => "TRXUILoginResponse:" + report.ErrorMessage);
                GALRETRA.UI.CSS.Toast.Show(report.ErrorMessage);
                client.IsLogin = false;
                client.ClientID = LoginInfo.UserName;
                client.ErrorMessage = report.ErrorMessage;
            }
            // The response is published on success and failure alike, so UI listeners get the
            // outcome either way.
            HttpChannel.PubMsg(new List<TRXUILoginResponse>() { report });
        }


        /// <summary>
        /// CallerMemberName fills methodName with the calling handler's name, which both the timing
        /// log and the History check use.
        /// </summary>
        void CheckReq(long reqID, object data, [CallerMemberName]string methodName = null)
        {
            // Only requests registered in OptionDic get a timing entry. Unsolicited pushes, or
            // later pages of a request already removed, skip straight to the log check.
            if (HttpChannel.OptionDic.ContainsKey(reqID))
            {
                var option = default(Option);
                HttpChannel.OptionDic.TryRemove(reqID, out option);
                // The elapsed time runs from the Option's recorded DateTime to the page that
                // removed the entry. For paged queries, that is the first page.
                AppLog.TradeLogger.Info(() => $"耗时:[{(DateTime.Now - option.DateTime)}] 请求ID:[{reqID}] [{methodName}] 请求完成");
            }
            #region 日志
            // Only handlers whose names contain "History" log their payload as JSON, to the manage
            // logger.
            if (methodName != null && methodName.Contains("History"))
            {
                AppLog.ManageLogger.Info(() => $"[Server]:[{methodName}] " + data.SwifterToJson());
            }
            #endregion
        }
    }
}
