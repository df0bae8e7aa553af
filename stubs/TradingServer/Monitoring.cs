// The monitoring side of the trading server stand-in (系统监控, 机构监控): the states of the
// processes the management records hold (SysTradeProcess), the logins of the sessions the
// server holds, the trade units an administrator froze and who acted on each order when.
using com.cytatix.jalratra.common.netcomm.proto;
using Google.Protobuf;
using NetMQ.Sockets;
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
        /// The trade units an administrator froze (普通审批's 冻结), whose orders are refused.
        /// </summary>
        private readonly HashSet<int> frozenUnits = new HashSet<int>();

        /// <summary>
        /// Whether a trade unit is frozen: through 普通审批's 冻结, or in its record (产品管理's
        /// 冻结 saves its AccountStatus as Frozen).
        /// </summary>
        private bool IsFrozen(int account)
        {
            return frozenUnits.Contains(account) || !IsNormal(jsonTables.Find("CsrAccount", "AccountID", account.ToString()), "AccountStatus");
        }

        /// <summary>
        /// Keeps that a user acted on an order now (placed, cancelled, suspended or resumed it),
        /// as 机构监控's 订单历史 queries it (TraOrderActionRecord, the client's TraOrderStatusHis).
        /// </summary>
        private void RecordOrderAction(long orderId, int userId)
        {
            jsonTables.Add("TraOrderActionRecord", new JObject { ["OrderID"] = orderId, ["UserID"] = userId, ["ChangeTime"] = DateTime.Now });
        }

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

        /// <summary>
        /// Freezes or unfreezes a trade unit (ManagingConnection.FrozenTradeUnit / UnFrozenTradeUnit)
        /// and answers with the unit's state, as the monitor query gives it (the trade unit status
        /// that 普通审批 shows).
        /// </summary>
        private void FreezeTradeUnit(byte[] identity, AccountConnAction action)
        {
            if (action.ActionType == AccountConnActionType.Frozen)
            {
                frozenUnits.Add(action.Account);
            }
            else if (action.ActionType == AccountConnActionType.Unfrozen)
            {
                frozenUnits.Remove(action.Account);
            }
            SendTradeUnitState(tradingSocket, identity, action.Account);
        }

        /// <summary>
        /// A trade unit's state, as the monitor query gives it; the stand-in's trade units stay
        /// connected, so a forced relogin (柜台管理's 强制重新登录, AccountReLoginConnAction) is
        /// answered with it too (机构监控).
        /// </summary>
        private void SendTradeUnitState(RouterSocket socket, byte[] identity, int account)
        {
            Send(socket, identity, new AccountConnStateMsg
            {
                Account = account,
                AccountState = IsFrozen(account) ? AccountState.AccountFronzen : AccountState.AccountNormal,
                ConnState = AccountConnState.AccountConnected,
                MsgTime = MonitorTime()
            });
        }
    }
}
