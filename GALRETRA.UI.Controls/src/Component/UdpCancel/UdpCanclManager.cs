/*
 * Turns cancel requests that arrive over the UDP broadcast channel into HTTP order cancellations,
 * and reports the outcomes back over the same channel. The singleton constructor reads listenPort
 * and userName from Broadcast.config, starts the message manager with the current account IDs, and
 * subscribes to resent packages, order reports and cancel rejects. An incoming CancelOrder cancels
 * matching open buy orders, records each order ID against the request Guid, and replies with the
 * summed leaves quantity. Later CANCELED reports and cancel rejects for recorded orders are sent
 * back as CancelDetail messages.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Net.Broadcast;
using GALRETRA.UI.Net.Broadcast.Models;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls.Component.UdpCancel
{
    public class UdpCanclManager
    {
        /// <summary>
        /// Maps an order ID to the Guid of the cancel request that cancelled it. HandleCancelOrder
        /// adds entries and the report handlers read them. Only a CANCELED report removes an entry,
        /// so a rejected cancel leaves its entry in place.
        /// </summary>
        private readonly ConcurrentDictionary<long, string> cancelOrderMap = new ConcurrentDictionary<long, string>();
        private static UdpCanclManager instance;

        private UdpCanclManager()
        {
            // Without the file, or without both keys, the instance is still created but nothing is
            // initialised or subscribed, so every handler below stays silent.
            if (System.IO.File.Exists("Broadcast.config"))
            {
                var configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap() { ExeConfigFilename = "Broadcast.config" }, ConfigurationUserLevel.None);

                if (configuration is not null)
                {
                    if (configuration.AppSettings.Settings.AllKeys.Contains("listenPort") && configuration.AppSettings.Settings.AllKeys.Contains("userName"))
                    {
                        int listenPort = StringExtension.ToInt32(configuration.AppSettings.Settings["listenPort"].Value);
                        string userName = configuration.AppSettings.Settings["userName"].Value;
                        // The account ID list is built from the CsrAccount data once, at
                        // construction time.
                        MessageManager.Instance.Init(listenPort, userName, LoginInfo.UserName, AppDomain.CurrentDomain.BaseDirectory, DataCoach.Instance.GetDataList<CsrAccount>().Select(i => i.AccountID).ToList(), SysType.GALRETRA);
                        MessageManager.Instance.UdpBroadcast.PackageResend += UdpBroadcast_PackageResend;
                        DataCoach.Instance.SubSingleEvent<TRXOrderReport>(OnOrderReport, false);
                        DataCoach.Instance.SubSingleEvent<TRXOrderCancelReject>(OnCancelReject, false);
                    }
                }
            }
        }

        /// <summary>
        /// The first access runs the constructor, which does all the wiring; later accesses return
        /// the same object.
        /// </summary>
        public static UdpCanclManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UdpCanclManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Has no body; calling Instance.Init() only forces the constructor to run.
        /// </summary>
        public void Init()
        {
        }

        private void OnCancelReject(TRXOrderCancelReject reject, DataOp? op)
        {
            // Only rejects for orders cancelled through HandleCancelOrder are reported; any others
            // are ignored.
            if (cancelOrderMap.TryGetValue(reject.OrderID, out string orderGuid))
            {
                // Account and symbol come from the stored order report for this ID. CancelQty is 0
                // because nothing was cancelled.
                var res = DataCoach.Instance.GetOrderReport(reject.OrderID);
                var message = new CancelDetail()
                {
                    Account = res.TradeUnit,
                    ClientOrderID = reject.ClientOrderID,
                    OrderID = reject.OrderID,
                    TransTime = DateTime.Now,
                    CancelQty = 0,
                    ClientId = LoginInfo.UserName,
                    Guid = Guid.NewGuid().ToString(),
                    MdSymbol = res.Symbol,
                    Status = reject.OrderStatus,
                    ErrorMsg = reject.ErrorMessage,
                    OrderGuid = orderGuid,
                    IsCancelReject = true
                };
                MessageManager.Instance.UdpBroadcast.SendData(message, SysType.KSTREAM);
            }
        }

        private void OnOrderReport(TRXOrderReport report, DataOp? op)
        {
            // Other statuses, such as fills, are ignored even for orders in the map.
            if (report.OrderStatus == TRXOrderStatus.CANCELED)
            {
                if (cancelOrderMap.TryGetValue(report.OrderID, out string orderGuid))
                {
                    var message = new CancelDetail()
                    {
                        Account = report.TradeUnit,
                        ClientOrderID = report.ClientOrderID,
                        OrderID = report.OrderID,
                        TransTime = DateTime.Now,
                        CancelQty = (long)report.LeavesQty,
                        ClientId = LoginInfo.UserName,
                        Guid = Guid.NewGuid().ToString(),
                        MdSymbol = report.Symbol,
                        Status = report.OrderStatus,
                        ErrorMsg = report.ErrorMessage,
                        OrderGuid = orderGuid,
                        IsCancelReject = false
                    };
                    MessageManager.Instance.UdpBroadcast.SendData(message, SysType.KSTREAM);
                    if (report.OrderStatus == TRXOrderStatus.CANCELED)
                    {
                        // Removing the entry stops any later report for the same order from being
                        // sent again.
                        cancelOrderMap.TryRemove(report.OrderID, out _);
                    }
                }
            }
        }

        private void UdpBroadcast_PackageResend(object sender, PackageEventArgs e)
        {
            // Packages that another subscriber has already marked as handled are skipped.
            if (!e.IsHandled)
            {
                var msg = e.Message;
                switch (msg.MsgType)
                {
                    case MsgType.Heart:
                        var heart = SerializationUnit.Deserialize<Heart>(msg.Body);
                        // Only heartbeats from other broadcasters (a different Guid) with ClientID
                        // 0 are logged; the message is otherwise ignored.
                        if (heart.Guid != MessageManager.Instance.UdpBroadcast.Guid && heart.ClientID == 0)
                        {
                            AppLog.ShellLogger.Info("[In] heart:" + heart.ToJson(Formatting.None));
                        }
                        break;

                    case MsgType.CancelOrder:
                        HandleCancelOrder(SerializationUnit.Deserialize<CancelOrder>(msg.Body));
                        break;

                    default:
                        break;
                }
            }
        }

        private void HandleCancelOrder(CancelOrder cancelOrder)
        {
            // Requests addressed to another user or another broadcast instance are dropped, but
            // they are still logged below.
            if (cancelOrder.ClientId == LoginInfo.UserName && cancelOrder.ClientGuid == MessageManager.Instance.UdpBroadcast.Guid)
            {
                // Keeps the text before the first dot, e.g. "ABC.X" becomes "ABC", so that it
                // matches the order report Symbol.
                string symbol = cancelOrder.MdSymbol.Split('.').FirstOrDefault();
                // Selects this account's NEW or PARTIALLY_FILLED buy orders for the symbol,
                // largest leaves quantity first.
                var orderReports = DataCoach.Instance.GetOrderReports().Where(i => i.Symbol == symbol && i.Side == TRXSide.BUY && i.TradeUnit == cancelOrder.Account
                    && (i.OrderStatus == TRXOrderStatus.NEW || i.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED)).OrderByDescending(i => i.LeavesQty).ToList();
                long total = 0;
                foreach (var item in orderReports)
                {
                    HttpChannel.CancelOrder(new TRXOrderCancelRequest()
                    {
                        OrderID = item.OrderID,
                        TradeUnit = item.TradeUnit
                    });
                    // TryAdd keeps the first request Guid if the order is already mapped from an
                    // earlier request.
                    cancelOrderMap.TryAdd(item.OrderID, cancelOrder.Guid);
                    // Sums the leaves at request time: two orders with leaves of 300 and 200 give
                    // a total of 500.
                    total += (long)item.LeavesQty;
                }
                // IsSuccess is true only when total > 0. No matching orders, or only orders with
                // zero leaves, give a failure with a fixed error message.
                var cancelResponse = new CancelResponse()
                {
                    CancelQty = total,
                    ClientId = LoginInfo.UserName,
                    Guid = cancelOrder.Guid,
                    IsSuccess = total > 0,
                    ErrorMsg = total > 0 ? "" : "未找到可撤单",
                    MdSymbol = cancelOrder.MdSymbol,
                    TransTime = DateTime.Now
                };
                MessageManager.Instance.UdpBroadcast.SendData(cancelResponse, SysType.KSTREAM);
            }
            // Runs for every CancelOrder, whether or not it was addressed to this client.
            AppLog.ShellLogger.Info("[In] CancelOrder:" + cancelOrder.ToJson(Formatting.None));
        }
    }
}
