// The strategy side of the trading server stand-in: strategy orders (held until the day they are
// to be sent), strategy templates and strategy instructions (T0, futures roll) with their actions.
// Pair-trading strategies are in PairTrading.cs.
using com.cytatix.jalratra.common.netcomm.proto;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        private readonly Dictionary<long, StrategyOrderReport> strategyOrders = new Dictionary<long, StrategyOrderReport>();
        private readonly Dictionary<long, StrategyTemplate> strategyTemplates = new Dictionary<long, StrategyTemplate>();
        private readonly Dictionary<long, StrategyInstruction> strategies = new Dictionary<long, StrategyInstruction>();
        private long lastTemplateId;
        private long lastStrategyId;

        /// <summary>
        /// Without a session, or for a trade unit the server does not keep, the text of the
        /// refusal; else null.
        /// </summary>
        private string Refusal(int sessionToken, int clientId, int account)
        {
            if (FindSession(sessionToken, clientId) == null)
            {
                return "Not logged in.";
            }
            return tradeUnits.ContainsKey(account) ? null : "Unknown trade unit.";
        }

        /// <summary>
        /// Each strategy order is kept open (New), or rejected, and reported.
        /// </summary>
        private void PlaceStrategyOrders(byte[] identity, StrategyOrderList list)
        {
            foreach (var o in list.Orders)
            {
                string text = Refusal(o.SessionToken, o.ClientId, o.Account);
                var report = new StrategyOrderReport
                {
                    ClientId = o.ClientId,
                    Account = o.Account,
                    ClOrdId = o.ClOrdId,
                    OrderId = ++lastOrderId,
                    ExDestination = o.ExDestination,
                    Symbol = o.Symbol,
                    SecurityType = o.SecurityType,
                    Side = o.Side,
                    OrderQty = o.OrderQty,
                    OrderType = o.OrderType,
                    OpenClose = o.OpenClose,
                    Price = o.Price,
                    HkOrderLotType = o.HkOrderLotType,
                    CreditPositionType = o.CreditPositionType,
                    HedgeFlag = o.HedgeFlag,
                    StrategyOrderType = o.StrategyOrderType,
                    ExecutionDate = o.ExecutionDate,
                    ExtraStrategyContent = o.ExtraStrategyContent,
                    OrderTime = Now(),
                    OrderStatus = text == null ? OrdStatus.New : OrdStatus.Rejected,
                    Text = text ?? ""
                };
                report.TransactTime = report.OrderTime;
                if (text == null)
                {
                    strategyOrders.Add(report.OrderId, report);
                }
                Send(tradingSocket, identity, report);
            }
        }

        /// <summary>
        /// A cancel of an open strategy order cancels it; anything else is rejected.
        /// </summary>
        private void CancelStrategyOrder(byte[] identity, StrategyOrderActionRequest request)
        {
            StrategyOrderReport order;
            strategyOrders.TryGetValue(request.OrderId, out order);
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            if (text == null && (order == null || order.Account != request.Account))
            {
                text = "Unknown order.";
            }
            else if (text == null && order.OrderStatus != OrdStatus.New)
            {
                text = "Order is not open.";
            }
            else if (text == null && request.ActionType != OrderActionType.CancelAction)
            {
                text = "Only cancel is supported.";
            }
            if (text != null)
            {
                Send(tradingSocket, identity, new StrategyOrderActionReject
                {
                    ClientId = request.ClientId,
                    Account = request.Account,
                    OrigClOrdId = order == null ? 0 : order.ClOrdId,
                    OrderId = request.OrderId,
                    ActionType = request.ActionType,
                    OrderStatus = order == null ? OrdStatus.UnknownStatus : order.OrderStatus,
                    Text = text
                });
                return;
            }
            order.OrderStatus = OrdStatus.Canceled;
            order.TransactTime = Now();
            Send(tradingSocket, identity, order);
        }

        /// <summary>
        /// Inserts (with a new id), updates or deletes a template; the report carries the template.
        /// </summary>
        private void StrategyTemplateAction(byte[] identity, StrategyTemplateRequest request)
        {
            var report = new StrategyTemplateReport
            {
                RequestId = request.RequestId,
                Account = request.Account,
                ClientId = request.ClientId,
                OperationType = request.OperationType,
                TemplateId = request.TemplateId,
                Template = request.Template
            };
            report.Text = Refusal(request.SessionToken, request.ClientId, request.Account) ?? "";
            if (report.Text.Length == 0)
            {
                if (request.OperationType == StrategyOperationType.StrategyInsertOperation && request.Template != null)
                {
                    report.TemplateId = ++lastTemplateId;
                    request.Template.TemplateId = report.TemplateId;
                    request.Template.CreateDate = Now();
                    strategyTemplates.Add(report.TemplateId, request.Template);
                }
                else if (!strategyTemplates.ContainsKey(request.TemplateId))
                {
                    report.Text = "Unknown template.";
                }
                else if (request.OperationType == StrategyOperationType.StrategyUpdateOperation && request.Template != null)
                {
                    request.Template.TemplateId = request.TemplateId;
                    strategyTemplates[request.TemplateId] = request.Template;
                }
                else if (request.OperationType == StrategyOperationType.StrategyDeleteAction)
                {
                    report.Template = strategyTemplates[request.TemplateId];
                    strategyTemplates.Remove(request.TemplateId);
                }
                else
                {
                    report.Text = "Unknown operation.";
                }
            }
            report.IsSuccess = report.Text.Length == 0;
            Send(tradingSocket, identity, report);
        }

        /// <summary>
        /// Inserts (with a new id, running: StrategyStatusNormal), updates or deletes (removes) a
        /// strategy instruction; the report carries the instruction.
        /// </summary>
        private void StrategyInstructionAction(byte[] identity, StrategyInstructionRequest request)
        {
            var report = new StrategyInstructionReport
            {
                SessionToken = request.SessionToken,
                RequestId = request.RequestId,
                Account = request.Account,
                ClientId = request.ClientId,
                OperationType = request.OperationType,
                StrategyId = request.StrategyId,
                Instruction = request.Instruction
            };
            report.Text = Refusal(request.SessionToken, request.ClientId, request.Account) ?? "";
            var instruction = request.Instruction;
            if (report.Text.Length == 0)
            {
                if (request.OperationType == StrategyOperationType.StrategyInsertOperation && instruction != null)
                {
                    report.StrategyId = ++lastStrategyId;
                    instruction.StrategyTime = Now();
                    SetStrategy(instruction, report.StrategyId, StrategyStatusType.StrategyStatusNormal);
                    strategies.Add(report.StrategyId, instruction);
                }
                else if (!strategies.ContainsKey(request.StrategyId))
                {
                    report.Text = "Unknown strategy.";
                }
                else if (request.OperationType == StrategyOperationType.StrategyUpdateOperation && instruction != null)
                {
                    SetStrategy(instruction, request.StrategyId, strategies[request.StrategyId].Status);
                    strategies[request.StrategyId] = instruction;
                }
                else if (request.OperationType == StrategyOperationType.StrategyDeleteAction)
                {
                    report.Instruction = strategies[request.StrategyId];
                    report.Instruction.Status = StrategyStatusType.StrategyStatusRemoved;
                    strategies.Remove(request.StrategyId);
                }
                else
                {
                    report.Text = "Unknown operation.";
                }
            }
            report.IsSuccess = report.Text.Length == 0;
            Send(tradingSocket, identity, report);
        }

        /// <summary>
        /// Gives the instruction and its legs the strategy id, numbers the legs that have no id
        /// and sets the status where none (or pending) is given.
        /// </summary>
        private static void SetStrategy(StrategyInstruction instruction, long strategyId, StrategyStatusType status)
        {
            instruction.StrategyId = strategyId;
            if (instruction.Status == StrategyStatusType.UnknownStrategyStatusType || instruction.Status == StrategyStatusType.StrategyStatusPending)
            {
                instruction.Status = status;
            }
            for (int i = 0; i < instruction.Legs.Count; i++)
            {
                var leg = instruction.Legs[i];
                leg.StrategyId = strategyId;
                leg.StrategyLegId = leg.StrategyLegId == 0 ? i + 1 : leg.StrategyLegId;
                if (leg.Status == StrategyStatusType.UnknownStrategyStatusType || leg.Status == StrategyStatusType.StrategyStatusPending)
                {
                    leg.Status = instruction.Status;
                }
            }
        }

        /// <summary>
        /// The status an action moves a running or suspended strategy (for a removal, a rejected
        /// or complete one) to; Unknown when the action does not apply to the current status.
        /// </summary>
        private static StrategyStatusType NextStatus(StrategyStatusType current, StrategyActionType action)
        {
            bool running = current == StrategyStatusType.StrategyStatusNormal || current == StrategyStatusType.StrategyStatusSuspended;
            switch (action)
            {
                case StrategyActionType.StrategySuspendAction:
                    return current == StrategyStatusType.StrategyStatusNormal ? StrategyStatusType.StrategyStatusSuspended : StrategyStatusType.UnknownStrategyStatusType;
                case StrategyActionType.StrategyResumeAction:
                    return current == StrategyStatusType.StrategyStatusSuspended ? StrategyStatusType.StrategyStatusNormal : StrategyStatusType.UnknownStrategyStatusType;
                case StrategyActionType.StrategyStopAction:
                    return running ? StrategyStatusType.StrategyStatusStopped : StrategyStatusType.UnknownStrategyStatusType;
                case StrategyActionType.StrategyCompleteAction:
                    return running ? StrategyStatusType.StrategyStatusComplete : StrategyStatusType.UnknownStrategyStatusType;
                case StrategyActionType.StrategyRemoveAction:
                    return current == StrategyStatusType.StrategyStatusRejected || current == StrategyStatusType.StrategyStatusComplete
                        ? StrategyStatusType.StrategyStatusRemoved : StrategyStatusType.UnknownStrategyStatusType;
                default:
                    return StrategyStatusType.UnknownStrategyStatusType;
            }
        }

        /// <summary>
        /// Suspends a running strategy, resumes a suspended one, stops or completes it, removes a
        /// rejected or complete one; a StrategyLegId narrows the action to that leg, whose leaves
        /// quantity can be set as well. The changed instruction is sent back; an action on a
        /// strategy or leg that is unknown or not in the state the action needs is rejected.
        /// </summary>
        private void StrategyAction(byte[] identity, StrategyActionRequest request)
        {
            StrategyInstruction instruction;
            strategies.TryGetValue(request.StrategyId, out instruction);
            var leg = instruction == null || request.StrategyLegId == 0 ? null
                : instruction.Legs.FirstOrDefault(l => l.StrategyLegId == request.StrategyLegId);
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            var status = StrategyStatusType.UnknownStrategyStatusType;
            if (text == null && (instruction == null || instruction.Account != request.Account || (request.StrategyLegId != 0 && leg == null)))
            {
                text = "Unknown strategy.";
            }
            else if (text == null)
            {
                var current = leg == null ? instruction.Status : leg.Status;
                status = NextStatus(current, request.ActionType);
                if (status == StrategyStatusType.UnknownStrategyStatusType)
                {
                    text = string.Format("Strategy is {0}.", current);
                }
            }
            if (text != null)
            {
                Send(tradingSocket, identity, new StrategyActionReject
                {
                    SessionToken = request.SessionToken,
                    ClientId = request.ClientId,
                    Account = request.Account,
                    StrategyId = request.StrategyId,
                    StrategyLegId = request.StrategyLegId,
                    ActionType = request.ActionType,
                    Text = text
                });
                return;
            }
            if (leg != null)
            {
                leg.Status = status;
                if (request.IsUpdateLeavesQty)
                {
                    leg.LeavesQty = request.LeavesQty;
                }
            }
            else
            {
                instruction.Status = status;
                foreach (var l in instruction.Legs.Where(l => l.Status == StrategyStatusType.StrategyStatusNormal || l.Status == StrategyStatusType.StrategyStatusSuspended))
                {
                    l.Status = status;
                }
                if (status == StrategyStatusType.StrategyStatusRemoved)
                {
                    strategies.Remove(request.StrategyId);
                }
            }
            Send(tradingSocket, identity, instruction);
        }
    }
}
