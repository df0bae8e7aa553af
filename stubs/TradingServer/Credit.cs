// The credit side of the trading server stand-in: what a trade unit owes (money lent for margin
// buys, shares lent for short sales) and the cash and security repayments.
using com.cytatix.jalratra.common.netcomm.proto;
using System;
using System.Collections.Generic;

namespace TradingServer
{
    public partial class Server
    {
        private readonly Dictionary<int, Credit> credits = new Dictionary<int, Credit>();

        private class Credit
        {
            /// <summary>
            /// The money lent for margin buys.
            /// </summary>
            public double Financing;
            /// <summary>
            /// The shares lent for short sales, keyed by symbol and market.
            /// </summary>
            public readonly Dictionary<string, long> Securities = new Dictionary<string, long>();
        }

        private Credit CreditOf(int account)
        {
            Credit credit;
            if (!credits.TryGetValue(account, out credit))
            {
                credit = new Credit();
                credits.Add(account, credit);
            }
            return credit;
        }

        /// <summary>
        /// Pays the money lent back from the trade unit's cash, up to what is owed; the report
        /// tells the amount repaid.
        /// </summary>
        private void RepayCash(byte[] identity, CreditCashRepayRequest request)
        {
            var report = new CreditCashRepayReport
            {
                SessionToken = request.SessionToken,
                ClientId = request.ClientId,
                Account = request.Account,
                RequestId = request.RequestId,
                OrderId = ++lastOrderId,
                OrderAmount = request.OrderAmount,
                ContractId = request.ContractId,
                CreditPositionType = request.CreditPositionType,
                InstructionId = request.InstructionId,
                TransactTime = Now()
            };
            TradeUnit unit;
            tradeUnits.TryGetValue(request.Account, out unit);
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            if (text != null)
            {
                report.ErrorMsg = text;
            }
            else if (CreditOf(unit.Account).Financing <= 0)
            {
                report.ErrorMsg = "Nothing to repay.";
            }
            else if (request.OrderAmount <= 0 || request.OrderAmount > unit.Cash)
            {
                report.ErrorMsg = "Not enough cash.";
            }
            else
            {
                var credit = CreditOf(unit.Account);
                double repaid = Math.Min(request.OrderAmount, credit.Financing);
                credit.Financing -= repaid;
                unit.Cash -= repaid;
                report.TradedAmount = repaid;
                report.IsSuccess = true;
            }
            cashRepays.Add(report);
            Send(tradingSocket, identity, report);
        }

        /// <summary>
        /// Gives shares held back to the lender, up to what is owed.
        /// </summary>
        private void RepaySecurity(byte[] identity, CreditSecurityRepayRequest request)
        {
            var report = new CreditSecurityRepayReport
            {
                SessionToken = request.SessionToken,
                ClientId = request.ClientId,
                Account = request.Account,
                RequestId = request.RequestId,
                OrderId = ++lastOrderId,
                Symbol = request.Symbol,
                ExDestination = request.ExDestination,
                OrderQty = request.OrderQty,
                ContractId = request.ContractId,
                StockAccount = request.StockAccount,
                CreditPositionType = request.CreditPositionType,
                InstructionId = request.InstructionId,
                TransactTime = Now(),
                Status = SecurityRepayStatus.RepayRejected
            };
            TradeUnit unit;
            tradeUnits.TryGetValue(request.Account, out unit);
            string key = Key(request.Symbol, request.ExDestination);
            long owed = 0;
            Position position = null;
            if (unit != null)
            {
                CreditOf(unit.Account).Securities.TryGetValue(key, out owed);
                unit.Positions.TryGetValue(key, out position);
            }
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            if (text != null)
            {
                report.ErrorMsg = text;
            }
            else if (owed <= 0)
            {
                report.ErrorMsg = "Nothing to repay.";
            }
            else if (request.OrderQty <= 0 || position == null || position.Qty < Math.Min(request.OrderQty, owed))
            {
                report.ErrorMsg = "Not enough shares.";
            }
            else
            {
                long qty = Math.Min(request.OrderQty, owed);
                Move(position, null, qty);
                CreditOf(unit.Account).Securities[key] = owed - qty;
                report.OrderQty = qty;
                report.Status = SecurityRepayStatus.RepayFilled;
            }
            securityRepays.Add(report);
            Send(tradingSocket, identity, report);
        }
    }
}
