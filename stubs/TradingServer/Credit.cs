// The credit side of the trading server stand-in: what a trade unit owes (money lent for margin
// buys, shares lent for short sales), the cash and security repayments, the collateral securities
// (EXCollateralSecurity records), the shares to borrow (BorrowingSecurity records) and the
// refinancing contracts (RefApplyCompact records).
using com.cytatix.jalratra.common.netcomm.proto;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        private readonly Dictionary<int, Credit> credits = new Dictionary<int, Credit>();

        private class Credit
        {
            /// <summary>
            /// The money lent for margin buys, one contract per symbol and market, keyed as
            /// positions are.
            /// </summary>
            public readonly Dictionary<string, FinancingContract> Financing = new Dictionary<string, FinancingContract>();
            /// <summary>
            /// The shares lent for short sales, keyed by symbol and market.
            /// </summary>
            public readonly Dictionary<string, long> Securities = new Dictionary<string, long>();

            public double TotalFinancing
            {
                get { return Financing.Values.Sum(c => c.Amount); }
            }
        }

        private class FinancingContract
        {
            public string ContractId;
            public string Symbol;
            public ExDestination Destination;
            public CreditPositionType PositionType;
            public int OpenDate;
            public double Amount;
        }

        /// <summary>
        /// The contract of the money lent for the margin buys of a symbol (the trade unit and the
        /// position's key are its id), made by the first of them on its position type (the normal
        /// one when the order names none, as a margin buy from the credit screen does).
        /// </summary>
        private FinancingContract FinancingOf(int account, Position position, CreditPositionType positionType)
        {
            var credit = CreditOf(account);
            string key = Key(position.Symbol, position.Destination);
            FinancingContract contract;
            if (!credit.Financing.TryGetValue(key, out contract))
            {
                contract = new FinancingContract
                {
                    ContractId = account + "." + key,
                    Symbol = position.Symbol,
                    Destination = position.Destination,
                    PositionType = positionType == CreditPositionType.UnknownCreditPositionType ? CreditPositionType.NormalPosition : positionType,
                    OpenDate = TradingDay()
                };
                credit.Financing.Add(key, contract);
            }
            return contract;
        }

        /// <summary>
        /// Pays back up to the amount: the named contract only, or the contracts in the order they
        /// were made when none is named. Returns what was repaid.
        /// </summary>
        private static double RepayFinancing(Credit credit, string contractId, double amount)
        {
            double repaid = 0;
            foreach (var contract in credit.Financing.Values.Where(c => string.IsNullOrEmpty(contractId) || c.ContractId == contractId))
            {
                double part = Math.Min(amount - repaid, contract.Amount);
                contract.Amount -= part;
                repaid += part;
            }
            return repaid;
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
        /// Pays the money lent back from the trade unit's cash, up to what is owed (on the contract
        /// named, or on all); the report tells the amount repaid, and then, as after a fill, the
        /// trade unit is told the symbols of the contracts repaid (AccountChangingMsg).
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
            var owed = new Dictionary<FinancingContract, double>();
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            if (text != null)
            {
                report.ErrorMsg = text;
            }
            else if (!CreditOf(unit.Account).Financing.Values.Any(c => c.Amount > 0 && (request.ContractId.Length == 0 || c.ContractId == request.ContractId)))
            {
                report.ErrorMsg = "Nothing to repay.";
            }
            else if (request.OrderAmount <= 0 || request.OrderAmount > unit.Cash)
            {
                report.ErrorMsg = "Not enough cash.";
            }
            else
            {
                owed = CreditOf(unit.Account).Financing.Values.ToDictionary(c => c, c => c.Amount);
                double repaid = RepayFinancing(CreditOf(unit.Account), request.ContractId, request.OrderAmount);
                unit.Cash -= repaid;
                report.TradedAmount = repaid;
                report.IsSuccess = true;
            }
            cashRepays.Add(report);
            Send(tradingSocket, identity, report);
            foreach (var contract in owed.Keys.Where(c => c.Amount < owed[c]))
            {
                Send(tradingSocket, identity, new AccountChangingMsg { Account = request.Account, Symbol = contract.Symbol });
            }
        }

        /// <summary>
        /// Gives shares held back to the lender, up to what is owed; then, as after a fill, the
        /// trade unit is told that the symbol changed (AccountChangingMsg).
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
            if (report.Status == SecurityRepayStatus.RepayFilled)
            {
                Send(tradingSocket, identity, new AccountChangingMsg { Account = request.Account, Symbol = request.Symbol });
            }
        }

        /// <summary>
        /// The securities taken as collateral (the EXCollateralSecurity records), of today's
        /// trading day; a request that names a symbol gets that symbol only.
        /// </summary>
        private void QueryCollateralSecurity(byte[] identity, QueryCollateralSecurityRequest request)
        {
            var list = Finish(request, new ClientCollateralSecurityList());
            list.Reports.AddRange(jsonTables.Records("EXCollateralSecurity")
                .Where(r => request.Symbol.Length == 0 || Text(r["Symbol"]) == request.Symbol)
                .Select(r => new ClientCollateralSecurity
                {
                    DeskId = (long?)r["DeskId"] ?? 0,
                    SymbolWithSuffix = Text(r["MdSymbol"]),
                    Symbol = Text(r["Symbol"]),
                    Destination = Destination(r),
                    ConversionRate = (double?)r["ConversionRate"] ?? 0,
                    FloatRate = (double?)r["FloatRatio"] ?? 0,
                    Status = Named<SecurityStatus>(r["Status"]),
                    AssetPrice = (double?)r["AssetPrice"] ?? 0,
                    FundStatus = Named<FundStatus>(r["SellBuyStatus"]),
                    TradingDay = TradingDay(),
                    UpdatingTime = Stamp(r["UpdateTime"])
                }));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The shares lent to the asked trade units (the BorrowingSecurity records) less those they
        /// owe for short sales, at the margin security's lending ratio and status (ExMarginSecurity),
        /// with today's short sales and buys to repay.
        /// </summary>
        private void QueryBorrowingSecurity(byte[] identity, QueryBorrowingSecurityRequest request)
        {
            var list = Finish(request, new ClientBorrowingSecurityList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            foreach (var r in jsonTables.Records("BorrowingSecurity").Where(r => accounts.Contains((int?)r["Account"] ?? 0)))
            {
                int account = (int)r["Account"];
                string symbol = Text(r["Symbol"]);
                var destination = Destination(r);
                var margin = jsonTables.Records("ExMarginSecurity").FirstOrDefault(m => Text(m["Symbol"]) == symbol && Destination(m) == destination);
                var traded = trades.Where(t => t.Account == account && t.Symbol == symbol && t.Destination == destination).ToList();
                list.Reports.Add(new ClientBorrowingSecurity
                {
                    Account = account,
                    Symbol = symbol,
                    Destination = destination,
                    SymbolWithSuffix = Text(margin?["MdSymbol"]),
                    SecurityLoanRatio = (double?)margin?["Slo_Ratio"] ?? 0,
                    SecurityStatus = Named<SecurityStatus>(margin?["Slo_Status"]),
                    AvailableLoanAmount = StillLent(r),
                    PositionType = Named<CreditPositionType>(r["PositionType"]),
                    RealSellAmount = traded.Where(t => t.Side == Side.ShortSell).Sum(t => t.LastShares),
                    RealBuyAmount = traded.Where(t => t.Side == Side.BuyRepay).Sum(t => t.LastShares),
                    TradingDay = TradingDay()
                });
            }
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The shares of a BorrowingSecurity record that its trade unit can still borrow: those lent
        /// less what its short sales owe.
        /// </summary>
        private long StillLent(JObject record)
        {
            long owed;
            CreditOf((int)record["Account"]).Securities.TryGetValue(Key(Text(record["Symbol"]), Destination(record)), out owed);
            return ((long?)record["AvailableLoanAmount"] ?? 0) - owed;
        }

        /// <summary>
        /// What a trade unit's positions are worth as collateral: their market value at the
        /// conversion rate of their EXCollateralSecurity record (none for a symbol without one).
        /// </summary>
        private double CollateralValue(TradeUnit unit)
        {
            return unit.Positions.Values.Sum(p => p.Qty * p.LastPx * ((double?)jsonTables.Records("EXCollateralSecurity")
                .FirstOrDefault(r => Text(r["Symbol"]) == p.Symbol && Destination(r) == p.Destination)?["ConversionRate"] ?? 0));
        }

        /// <summary>
        /// The margin a trade unit has left: its cash and collateral (CollateralValue) less its
        /// debts, the money lent for margin buys and the shares lent for short sales.
        /// </summary>
        private double MarginLeft(TradeUnit unit)
        {
            return Math.Max(0, unit.Cash + CollateralValue(unit) - CreditOf(unit.Account).TotalFinancing - ShortValue(unit));
        }

        /// <summary>
        /// What the shares a trade unit can still borrow (its BorrowingSecurity records) are worth
        /// at their last close.
        /// </summary>
        private double LendableValue(int account)
        {
            return jsonTables.Records("BorrowingSecurity").Where(r => (int?)r["Account"] == account)
                .Sum(r => StillLent(r) * ClosePrice(Text(r["Symbol"]), Destination(r)));
        }

        /// <summary>
        /// The refinancing contracts of the asked trade units (the RefApplyCompact records): each
        /// runs its RefTerm days from today, so it stays valid however late the server is started.
        /// </summary>
        private void QueryRefApplyCompact(byte[] identity, QueryRefApplyCompactRequest request)
        {
            var list = Finish(request, new RefApplyCompactList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId);
            int today = TradingDay();
            foreach (var r in jsonTables.Records("RefApplyCompact").Where(r => accounts.Contains((int?)r["Account"] ?? 0)))
            {
                long amount = (long?)r["CompactAmount"] ?? 0;
                int term = (int?)r["RefTerm"] ?? 0;
                list.Messages.Add(new RefApplyCompact
                {
                    Account = (int)r["Account"],
                    CashCompactID = Text(r["CashCompactID"]),
                    CreditPositionType = Named<CreditPositionType>(r["CreditPositionType"]),
                    RefCompactType = Named<RefCompactType>(r["RefCompactType"]),
                    RefType = Named<RefType>(r["RefType"]),
                    Symbol = Text(r["Symbol"]),
                    Destination = Destination(r),
                    CompactAmount = amount,
                    CompactBalance = amount * ((double?)r["Price"] ?? 0),
                    RefTerm = term,
                    RefOccurRate = (double?)r["RefOccurRate"] ?? 0,
                    RefCompactStatus = RefCompactStatus.NoRepayRefCompactStatus,
                    CreateDate = today,
                    ValidDate = int.Parse(DateTime.Now.AddDays(term).ToString("yyyyMMdd")),
                    TradingDay = today
                });
            }
            Send(querySocket, identity, list);
        }
    }
}
