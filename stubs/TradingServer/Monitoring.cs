// The monitoring side of the trading server stand-in (系统监控, 机构监控): the states of the
// processes the management records hold (SysTradeProcess) and the logins of the sessions the
// server holds.
using com.cytatix.jalratra.common.netcomm.proto;
using Google.Protobuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// The login of each session token, kept from the login on.
        /// </summary>
        private readonly Dictionary<int, ClientLoginStatus> clientLogins = new Dictionary<int, ClientLoginStatus>();

        /// <summary>
        /// A monitor message's time as the client reads it (yyyyMMdd'T'HH:mm:ss).
        /// </summary>
        private static string MonitorTime()
        {
            return DateTime.Now.ToString("yyyyMMdd'T'HH:mm:ss");
        }

        /// <summary>
        /// The login's site (the client's SiteInfo as JSON) and time.
        /// </summary>
        private static ClientLoginStatus LoginStatus(LoginRequest request, LoginResponse response)
        {
            return new ClientLoginStatus
            {
                ClientId = request.ClientId,
                SessionToken = response.SessionToken,
                IsUI = request.IsUi,
                RandomFlag = response.RandomFlag,
                LoginStatus = "LoginIn",
                LoginSite = new JObject { ["Ip"] = request.Ip, ["Mac"] = request.Mac, ["Disk"] = request.HardDrive }.ToString(Formatting.None),
                LoginTime = MonitorTime()
            };
        }

        /// <summary>
        /// Each process of the records runs (the server stands in for them all); each session
        /// still held is logged in (for a query naming a customer, those of the customer's users,
        /// as CsrUser's CustomerID gives them).
        /// </summary>
        private void AddMonitorMessages(QueryMonitorRequest request, IMessage list)
        {
            if (list is ProcessMsgList)
            {
                ((ProcessMsgList)list).Messages.AddRange(jsonTables.Records("SysTradeProcess").Select(process => new ProcessMsg
                {
                    ProcessCode = (string)process["ProcessCode"] ?? "",
                    ProcessStatus = SystemStatus.Running,
                    MsgTime = MonitorTime()
                }));
            }
            else if (list is ClientLoginStatusList)
            {
                ((ClientLoginStatusList)list).Messages.AddRange(clientLogins.Where(l => sessions.ContainsKey(l.Key) && (request.CustomerId <= 0
                    || (string)jsonTables.Find("CsrUser", "UserID", l.Value.ClientId.ToString())?["CustomerID"] == request.CustomerId.ToString())).Select(l => l.Value));
            }
        }
    }
}
