// The option side of the trading server stand-in: combining option positions into a strategy or
// splitting one (the combinations made are kept), exercising a combination, and locking or
// unlocking covered securities (the shares move between the stock account and the option unit's
// locks, which the covered-securities queries list). These are not checked against the option
// positions (Futures.cs), so each request is done at once (Filled) or rejected.
using com.cytatix.jalratra.common.netcomm.proto;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        private readonly List<OptionCombinationPosition> combinations = new List<OptionCombinationPosition>();

        /// <summary>
        /// The shares each option trade unit holds locked for covered writes (备兑锁定), as
        /// positions keyed by symbol and market.
        /// </summary>
        private readonly Dictionary<int, TradeUnit> coveredLocks = new Dictionary<int, TradeUnit>();

        /// <summary>
        /// A new combination (one sent without an id) gets the order's id as its combination id;
        /// a split takes its quantity from the combination named. The combination as it now stands
        /// follows the report.
        /// </summary>
        private void CombineOrSplit(byte[] identity, OptionStrategyCombinationSplitOrder request)
        {
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            var combination = combinations.FirstOrDefault(c => c.Account == request.Account && c.CombStrategyId == request.StrategyCombId);
            if (text == null && request.StrategyCombId.Length > 0 && (combination == null || combination.AvailableQty < request.Quantity))
            {
                text = "Unknown combination or not enough of it.";
            }
            var report = new OptionStrategyCombinationSplitReport
            {
                ClientId = request.ClientId,
                ClOrdId = request.ClOrdId,
                OrderId = ++lastOrderId,
                Account = request.Account,
                Side = request.Side,
                Quantity = request.Quantity,
                Leg1Symbol = request.Leg1Symbol,
                Leg1Type = request.Leg1Type,
                Leg2Symbol = request.Leg2Symbol,
                Leg2Type = request.Leg2Type,
                ExDestination = request.ExDestination,
                StrategyType = request.StrategyType,
                StrategyCombId = request.StrategyCombId,
                Status = text == null ? OrdStatus.Filled : OrdStatus.Rejected,
                ErrorMsg = text ?? "",
                TransactTime = Now(),
                TradingDay = TradingDay()
            };
            if (request.StrategyCombId.Length == 0)
            {
                report.StrategyCombId = report.OrderId.ToString();
            }
            Send(tradingSocket, identity, report);
            if (text != null)
            {
                return;
            }
            if (combination == null)
            {
                combination = new OptionCombinationPosition
                {
                    Account = request.Account,
                    Destination = request.ExDestination,
                    CombStrategyId = report.StrategyCombId,
                    CombStrategyCode = request.StrategyType,
                    Leg1Symbol = request.Leg1Symbol,
                    Leg1PositionType = request.Leg1Type,
                    Leg2Symbol = request.Leg2Symbol,
                    Leg2PositionType = request.Leg2Type
                };
                combinations.Add(combination);
            }
            long qty = request.StrategyCombId.Length == 0 ? request.Quantity : -request.Quantity;
            combination.InitialQty += System.Math.Max(qty, 0);
            combination.AvailableQty += qty;
            combination.Leg1PositonQty = combination.AvailableQty;
            combination.Leg2PositonQty = combination.Leg2Symbol.Length > 0 ? combination.AvailableQty : 0;
            Send(tradingSocket, identity, combination);
        }

        /// <summary>
        /// The combinations the asked trade units hold.
        /// </summary>
        private void QueryOptionCombinationPosition(byte[] identity, QueryOptionCombinationPositionRequest request)
        {
            var list = Finish(request, new OptionCombinationPositionList());
            var accounts = Accounts(request.SessionToken, request.ClientId, request.Account);
            list.Messages.AddRange(combinations.Where(c => c.AvailableQty > 0 && accounts.Contains(c.Account)));
            Send(querySocket, identity, list);
        }

        private void ExerciseCombination(byte[] identity, OptionCombinationExerciseOrder request)
        {
            string text = Refusal(request.SessionToken, request.ClientId, request.Account);
            Send(tradingSocket, identity, new OptionCombinationExerciseReport
            {
                ClientId = request.ClientId,
                ClOrdId = request.ClOrdId,
                OrderId = ++lastOrderId,
                Account = request.Account,
                Side = request.Side,
                ExDestination = request.ExDestination,
                Quantity = request.Quantity,
                Leg1Symbol = request.Leg1Symbol,
                Leg2Symbol = request.Leg2Symbol,
                Status = text == null ? OrdStatus.Filled : OrdStatus.Rejected,
                ErrorMsg = text ?? "",
                TransactTime = Now(),
                TradingDay = TradingDay()
            });
        }

        /// <summary>
        /// A lock takes the shares from the stock account (CommonStockAccount, the option unit's
        /// CsAccountDeskCode) into the option unit's locks, an unlock gives them back; either is
        /// refused for more than LockableQty. The stock account is told its position changed.
        /// </summary>
        private void TransferCoveredSecurities(byte[] identity, CoveredSecuritiesTransferInstrument request)
        {
            int stockAccount;
            int.TryParse(request.CommonStockAccount, out stockAccount);
            string text = Refusal(request.SessionToken, request.ClientId, request.OptionAccount)
                ?? (tradeUnits.ContainsKey(stockAccount) ? null : "Unknown stock account.");
            if (text == null && LockableQty(request.OptionAccount, request.CommonStockAccount, request.Symbol, request.Destination, request.Side) < request.Quantity)
            {
                text = "Not enough shares.";
            }
            Send(tradingSocket, identity, new CoveredSecuritiesFrozenReport
            {
                OptionAccount = request.OptionAccount,
                CommonStockAccount = request.CommonStockAccount,
                ClOrdId = request.ClOrdId,
                OrderId = ++lastOrderId,
                ClientId = request.ClientId,
                Side = request.Side,
                Symbol = request.Symbol,
                Quantity = request.Quantity,
                Destination = request.Destination,
                TransactTime = Now(),
                Text = text ?? "",
                Status = text == null ? OrdStatus.Filled : OrdStatus.Rejected,
                TradingDay = TradingDay()
            });
            if (text != null)
            {
                return;
            }
            if (!coveredLocks.ContainsKey(request.OptionAccount))
            {
                coveredLocks.Add(request.OptionAccount, new TradeUnit { Account = request.OptionAccount });
            }
            var shares = PositionOf(tradeUnits[stockAccount], request.Symbol, request.Destination);
            var locked = PositionOf(coveredLocks[request.OptionAccount], request.Symbol, request.Destination);
            if (request.Side == OptionCoveredSecuritiesFrozenSide.FrozenCoveredSecurities)
            {
                Move(shares, locked, request.Quantity);
            }
            else
            {
                Move(locked, shares, request.Quantity);
            }
            Send(tradingSocket, identity, new AccountChangingMsg { Account = stockAccount, Symbol = request.Symbol });
        }

        /// <summary>
        /// What a lock can take: the stock account's shares; what an unlock can give back: the
        /// shares the option unit holds locked.
        /// </summary>
        private long LockableQty(int optionAccount, string stockAccount, string symbol, ExDestination destination, OptionCoveredSecuritiesFrozenSide side)
        {
            TradeUnit from = null;
            int account;
            if (side != OptionCoveredSecuritiesFrozenSide.FrozenCoveredSecurities)
            {
                coveredLocks.TryGetValue(optionAccount, out from);
            }
            else if (int.TryParse(stockAccount, out account))
            {
                tradeUnits.TryGetValue(account, out from);
            }
            Position position;
            return from != null && from.Positions.TryGetValue(Key(symbol, destination), out position) ? position.Qty : 0;
        }

        /// <summary>
        /// 备兑锁定's 可用数量 of the symbol for the side asked.
        /// </summary>
        private void QueryCoveredSecuritiesTransferQty(byte[] identity, QueryCoveredSecuritiesTransferQtyRequest request)
        {
            var list = Finish(request, new OptionCoveredTransferAvailableSecurityList());
            list.Messages.AddRange(Accounts(request.SessionToken, request.ClientId, request.OptionAccount).Select(account => new OptionCoveredTransferAvailableSecurityReport
            {
                OptionAccount = account,
                CommonStockAccount = request.CommonStockAccount,
                Symbol = request.Symbol,
                Destination = request.Destination,
                AvailableQty = LockableQty(account, request.CommonStockAccount, request.Symbol, request.Destination, request.Side)
            }));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The covered securities list (备兑证券): the shares each asked option unit holds locked
        /// (OptionAccount is the unit's AccountDeskCode).
        /// </summary>
        private void QueryCoveredSecurities(byte[] identity, QueryCoveredSecuritiesRequest request)
        {
            var list = Finish(request, new OptionCoveredSecuritiesReportList());
            foreach (int account in Accounts(request.SessionToken, request.ClientId, request.Account).Where(coveredLocks.ContainsKey))
            {
                list.Messages.AddRange(coveredLocks[account].Positions.Values.Where(p => p.Qty > 0).Select(p => new OptionCoveredSecurities
                {
                    Account = account,
                    OptionAccount = Text(jsonTables.Find("CsrAccount", "AccountID", account.ToString())?["AccountDeskCode"]),
                    Destination = p.Destination,
                    Symbol = p.Symbol,
                    CoveredLockQty = p.Qty,
                    TradingDay = TradingDay(),
                    UpdatingTime = Now()
                }));
            }
            Send(querySocket, identity, list);
        }
    }
}
