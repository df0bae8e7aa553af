// The order approval of the trading server stand-in: an order or basket on a trade unit whose
// product needs approval waits until an administrator approves it (it then goes on and fills) or
// refuses it (it is rejected with the reason sent); the approvals made answer the approval-log
// query (订单审批查询).
using com.cytatix.jalratra.common.netcomm.proto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// Today's approvals and refusals, one per order.
        /// </summary>
        private readonly List<OrderApprovalLogReport> approvalLogs = new List<OrderApprovalLogReport>();

        /// <summary>
        /// Whether the product of a trade unit (CsrAccount's ProductID) needs approval: its
        /// ManageModel is Advisor or an instruction model, as the client's CsrProduct.IsApproval
        /// reads it, and it is not approved automatically (AutoApproval); none without records.
        /// </summary>
        private bool NeedsApproval(int account)
        {
            var product = jsonTables.Find("CsrProduct", "ProductID", (string)jsonTables.Find("CsrAccount", "AccountID", account.ToString())?["ProductID"]);
            string model = (string)product?["ManageModel"];
            return (model == "Advisor" || model == "Instruction_Trader" || model == "Instruction_Dispatcher") && (bool?)product["AutoApproval"] != true;
        }

        /// <summary>
        /// An accepted order on a trade unit whose product needs approval waits (PendingNew) for it.
        /// </summary>
        private void HoldForApproval(Order order)
        {
            if (NeedsApproval(order.Request.Account))
            {
                order.Status = OrdStatus.PendingNew;
                order.ApprovalStatus = ApprovalStatus.PendingApproval;
            }
        }

        /// <summary>
        /// To the session that placed the order, to the other logged-in users of its trade unit (an
        /// instruction's manager and dispatcher follow its trader's orders) and to the logged-in
        /// administrators, who monitor the orders (订单监控, 普通审批) and approve those that need it.
        /// </summary>
        private void SendReport(Order order, ExecutionReportEx report)
        {
            Send(tradingSocket, order.Identity, report);
            foreach (var user in sessions.Values.Where(u => u.UserType == UserType.Admin || u.TradeUnits.Contains(order.Request.Account)).Distinct())
            {
                byte[] identity;
                if (tradingIdentities.TryGetValue(user.ClientId, out identity) && !identity.SequenceEqual(order.Identity))
                {
                    Send(tradingSocket, identity, report);
                }
            }
        }

        private void ApproveOrder(NewOrderSingleApproval request)
        {
            var user = FindSession(request.SessionToken, request.ClientId);
            Order order;
            if (user == null || !orders.TryGetValue(request.OrderId, out order) || order.ApprovalStatus != ApprovalStatus.PendingApproval)
            {
                Console.WriteLine("No order {0} pending approval for {1}.", request.OrderId, request.ClientId);
                return;
            }
            Decide(order, user, request.Status, request.Text);
        }

        /// <summary>
        /// The decision applies to each leg of the basket (the server's ListId) that waits for it.
        /// </summary>
        private void ApproveOrderList(NewOrderListApproval request)
        {
            var user = FindSession(request.SessionToken, request.ClientId);
            var legs = orders.Values.Where(o => o.ListId == request.ListId && o.Request.Account == request.Account
                && o.ApprovalStatus == ApprovalStatus.PendingApproval).ToList();
            if (user == null || legs.Count == 0)
            {
                Console.WriteLine("No basket {0} pending approval for {1}.", request.ListId, request.ClientId);
                return;
            }
            foreach (var leg in legs)
            {
                Decide(leg, user, request.Status, request.Text);
            }
        }

        /// <summary>
        /// An approved order is open (New) and fills after the fill delay; any other decision
        /// rejects it with the approver's text.
        /// </summary>
        private void Decide(Order order, User approver, ApprovalStatus status, string text)
        {
            var request = order.Request;
            order.ApprovalStatus = status;
            order.ApproverId = approver.ClientId;
            order.ApprovalTime = Now();
            order.TransactTime = order.ApprovalTime;
            if (status == ApprovalStatus.Approved)
            {
                order.Status = OrdStatus.New;
                order.FillTime = DateTime.Now.AddMilliseconds(fillDelayMs);
            }
            else
            {
                order.Status = OrdStatus.Rejected;
                order.Text = text;
            }
            approvalLogs.Add(new OrderApprovalLogReport
            {
                ApprovalTime = order.ApprovalTime,
                ApproverId = approver.ClientId,
                ApproverName = UserName(approver.ClientId),
                ApprovalStatus = status,
                OrderTime = order.OrderTime,
                ClientId = request.ClientId,
                ClientName = UserName(request.ClientId),
                OrderId = order.OrderId,
                BasketId = order.ListId,
                Account = request.Account,
                Symbol = request.Symbol,
                OrderStatus = order.Status,
                OrderType = request.OrderType,
                ExDestination = request.ExDestination,
                Side = request.Side,
                OpenClose = request.OpenClose,
                OrderQty = request.OrderQty,
                OrderPrice = request.Price,
                HkOrderLotType = request.HkOrderLotType,
                CreditPositionType = request.CreditPositionType,
                HedgeFlag = request.HedgeFlag,
                TradingDay = TradingDay(),
                IsAlgoParentOrder = request.AlgoParams != null,
                Text = order.Text
            });
            SendReport(order, Report(order));
            if (order.Status == OrdStatus.New && fillDelayMs <= 0)
            {
                Fill(order);
            }
        }

        /// <summary>
        /// The user's name in the management records (CsrUser, else SysUser); empty without one.
        /// </summary>
        private string UserName(int userId)
        {
            return Text(jsonTables.UserRecord(userId.ToString())?["UserName"]);
        }

        private void QueryOrderApprovalLog(byte[] identity, QueryOrderApprovalLogRequest request)
        {
            var list = Finish(request, new OrderApprovalLogReportList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            list.Reports.AddRange(approvalLogs.Where(l => accounts.Contains(l.Account)));
            Send(querySocket, identity, list);
        }
    }
}
