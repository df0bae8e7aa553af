// The managing socket's queries of what lies under a trade unit: its cash in the main and sub
// systems and in its own and the peer market, its positions, its bank balance (and the refresh
// of such a query) and its cash balancing tasks, and the start and stop of such a task. The
// server keeps one cash, one set of positions and one cash balancing task per trade unit and
// answers each query from those.
using com.cytatix.jalratra.common.netcomm.proto;
using Google.Protobuf.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        private readonly Dictionary<int, TwoMarketAccountCashBalanceTask> cashBalanceTasks = new Dictionary<int, TwoMarketAccountCashBalanceTask>();
        /// <summary>
        /// The bank balance queries by the number their records carry.
        /// </summary>
        private readonly Dictionary<string, QueryBankBalanceRequest> bankBalanceQueries = new Dictionary<string, QueryBankBalanceRequest>();

        /// <summary>
        /// Each trade unit's cash in the system that holds it, and the trade unit with no cash in
        /// the system the server does not keep (the screens read one entry of each).
        /// </summary>
        private void AddCash(int sessionToken, int clientId, int account, int customerId, RepeatedField<AccountCashReport> kept, RepeatedField<AccountCashReport> notKept)
        {
            foreach (int unitAccount in Accounts(sessionToken, clientId, account, customerId))
            {
                var unit = tradeUnits[unitAccount];
                kept.Add(new AccountCashReport
                {
                    ClientId = unit.ClientId,
                    Account = unitAccount,
                    InitialBalance = unit.InitialCash,
                    AvailableBalance = unit.Cash,
                    TotalAsset = unit.Cash + unit.Positions.Values.Sum(p => p.Qty * p.LastPx),
                    WithdrawableBalance = unit.Cash,
                    TradingDay = TradingDay()
                });
                notKept.Add(new AccountCashReport { ClientId = unit.ClientId, Account = unitAccount, TradingDay = TradingDay() });
            }
        }

        /// <summary>
        /// The main system holds the trade unit's cash; the server keeps no sub system.
        /// </summary>
        private void QueryAccountCash(byte[] identity, QueryAccountCashRequest request)
        {
            var list = Finish(request, new AccountCashReportList());
            AddCash(request.SessionToken, request.ClientId, request.Account, request.CustomerId, list.MainSystems, list.SubSystems);
            Send(managingSocket, identity, list);
        }

        /// <summary>
        /// One report for each position; the reply has no list, so a trade unit without positions
        /// gets none.
        /// </summary>
        private void QueryAccountPosition(byte[] identity, QueryAccountPositionRequest request)
        {
            foreach (int account in Accounts(request.SessionToken, request.ClientId, request.Account, request.CustomerId))
            {
                foreach (var position in tradeUnits[account].Positions.Values)
                {
                    Send(managingSocket, identity, new AccountPositionReport
                    {
                        Account = account,
                        Symbol = position.Symbol,
                        ExDestination = position.Destination,
                        AvailQty = position.Qty,
                        LatestQty = position.Qty
                    });
                }
            }
        }

        /// <summary>
        /// The server keeps no bank account: the balance the bank reports is the trade unit's
        /// cash. Each query is kept under the number its record carries (EntrustNo), which
        /// 银证转账's 刷新银证转账结果 names.
        /// </summary>
        private void QueryBankBalance(byte[] identity, QueryBankBalanceRequest request)
        {
            string entrustNo = (bankBalanceQueries.Count + 1).ToString();
            bankBalanceQueries.Add(entrustNo, request);
            Send(managingSocket, identity, BankBalance(request.SessionToken, request.ClientId, request, entrustNo));
        }

        /// <summary>
        /// ForceRefreshBankBalanceRequest: the query its number names, answered again with the
        /// trade unit's cash now.
        /// </summary>
        private void ForceRefreshBankBalance(byte[] identity, ForceRefreshBankBalanceRequest request)
        {
            QueryBankBalanceRequest query;
            var record = bankBalanceQueries.TryGetValue(request.QueryRequestNo, out query)
                ? BankBalance(request.SessionToken, request.ClientId, query, request.QueryRequestNo)
                : new BankTransferRecord { EntrustNo = request.QueryRequestNo, RejectReason = "No such bank balance query.", TransferTime = Now() };
            Send(managingSocket, identity, record);
        }

        private BankTransferRecord BankBalance(int sessionToken, int clientId, QueryBankBalanceRequest query, string entrustNo)
        {
            var record = new BankTransferRecord
            {
                Source = CashTransferSource.FromBank,
                EntrustNo = entrustNo,
                FundAccount = query.Account.ToString(),
                BankName = query.BankNo,
                TransferTime = Now()
            };
            var user = FindSession(sessionToken, clientId);
            var accounts = Accounts(sessionToken, clientId, query.Account, query.CustomerId);
            if (accounts.Count == 0)
            {
                record.RejectReason = user == null ? "Not logged in." : "No such trade unit.";
            }
            else
            {
                record.Balance = tradeUnits[accounts[0]].Cash;
                record.PostBalance = record.Balance;
            }
            return record;
        }

        /// <summary>
        /// The trade unit's own market holds its cash; the server keeps no peer market.
        /// </summary>
        private void QueryTwoMarketAccountCash(byte[] identity, QueryTwoMarketAccountCashRequest request)
        {
            var report = Finish(request, new QueryTwoMarketAccountCashReport());
            AddCash(request.SessionToken, request.ClientId, request.Account, request.CustomerId, report.SelfSystems, report.PeerSystems);
            Send(managingSocket, identity, report);
        }

        /// <summary>
        /// The trade unit's cash balancing task, when one was started or stopped; else a finished
        /// reply without one.
        /// </summary>
        private void QueryTwoMarketAccountCashBalanceTask(byte[] identity, QueryTwoMarketAccountCashBalanceTaskRequest request)
        {
            var report = Finish(request, new QueryTwoMarketAccountCashBalanceTaskReport());
            TwoMarketAccountCashBalanceTask task;
            if (report.IsSuccess && cashBalanceTasks.TryGetValue(request.Account, out task))
            {
                report.Task = task;
            }
            Send(managingSocket, identity, report);
        }

        /// <summary>
        /// Starts or stops the trade unit's cash balancing task (one per trade unit, as the
        /// screens key it by account and currency, the currency always HKD): the task the request
        /// carries is kept with its new status and sent back.
        /// </summary>
        private void TwoMarketAccountCashBalance(byte[] identity, TwoMarketAccountCashBalanceInstrument request)
        {
            var report = Finish(request, new TwoMarketAccountCashBalanceReport());
            if (report.IsSuccess && !tradeUnits.ContainsKey(request.Account))
            {
                report.IsSuccess = false;
                report.Text = "No such trade unit.";
            }
            else if (report.IsSuccess)
            {
                report.Task.Status = request.ActionType == CashBalanceTaskActionType.CashBalanceTaskActionStop
                    ? CashBalanceTaskStatusType.CashBalanceTaskStatusStopped : CashBalanceTaskStatusType.CashBalanceTaskStatusRunning;
                cashBalanceTasks[request.Account] = report.Task;
            }
            Send(managingSocket, identity, report);
        }
    }
}
