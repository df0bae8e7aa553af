/*
 * Each test starts the server with no fill delay, which logs in user 1001 holding trade unit 5001
 * with 1,000,000 in cash. It then puts every proto message from OnProtoMessageArrived on a queue,
 * sends one or more requests through the connection, and spins until a reply of the wanted type
 * arrives. Replies are picked out by type with OfType, so other pushes do not disturb the checks.
 * Single also makes each test fail if a reply type comes back more than once. The handler is added
 * after login, so messages sent during login are never in the queue.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Google.Protobuf;
using Xunit;

namespace GALRETRA.Tests.Managing
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api.impl;

    /// <summary>
    /// The bank transfer screens' query of a trade unit's cash in the systems under it, of its
    /// bank balance and their transfers, and the cash balancing task screens' start and query,
    /// sent as HttpChannel sends them (QueryUnderlyingAccountCash, QueryBankBalance and
    /// ForceRefreshBankBalance, TransferUnderlyingCash and the flow queries,
    /// TwoMarketAccountCashBalanceInstrument, QueryTwoMarketAccountCashBalanceTaskRequest); the
    /// answers reach UIClient through OnProtoMessageArrived.
    /// </summary>
    public class UnderlyingCashTests : TradingServerSession
    {
        /// <summary>
        /// The base constructor writes a user record for trade unit 5001 with 1,000,000 in cash and
        /// registers the spi before any login.
        /// </summary>
        public UnderlyingCashTests() : base(new ManagingConnectionTests.Spi(), 5001)
        {
        }

        [Fact]
        public void UnderlyingCashQueryGetsTheTradeUnitsCash()
        {
            StartServer(0);
            var replies = new ConcurrentQueue<IMessage>();
            connection.OnProtoMessageArrived += (sender, msg) => replies.Enqueue(msg);

            // RequestID 61 comes back as the list's RequestId, which is how the answer is tied to
            // this query.
            connection.QueryUnderlyingAccountCash(new TRXUnderlyingAccountCashQueryRequest { TradeUnit = 5001, RequestID = 61 });

            Assert.True(SpinWait.SpinUntil(() => replies.OfType<AccountCashReportList>().Any(), Wait));
            var list = replies.OfType<AccountCashReportList>().Single();
            Assert.True(list.IsSuccess);
            Assert.Equal(61, list.RequestId);
            Assert.Equal(5001, list.MainSystems.Single().Account);
            // 1000000 is the cash the base constructor gives each trade unit, untouched because
            // nothing has traded.
            Assert.Equal(1000000, list.MainSystems.Single().AvailableBalance);
            Assert.Equal(5001, list.SubSystems.Single().Account);
        }

        /// <summary>
        /// 资金调拨's 执行 (UcBankTreasurerVM.DoExcute): the transfer's report comes back, and the
        /// transfer and cash record queries the screen sends next list it.
        /// </summary>
        [Fact]
        public void CashTransferMovesTheCashAndIsListedByTheFlowQueries()
        {
            StartServer(0);
            var replies = new ConcurrentQueue<IMessage>();
            connection.OnProtoMessageArrived += (sender, msg) => replies.Enqueue(msg);

            // Moves 5000 from the bank into the main system; the report's OrderId is kept below to
            // find the transfer in the flow list.
            connection.TransferUnderlyingCash(new TRXTransferUnderlyingCash { TradeUnit = 5001, Curerncy = Currency.Cny, Side = TransferSide.BankToMainSystem, Amount = 5000, BankNo = "0" });
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<TransferCashReport>().Any(), Wait));
            var report = replies.OfType<TransferCashReport>().Single();
            Assert.Equal(TransferStatus.TransferFilled, report.Status);

            // 81 and 82 are the request ids of the two flow queries, sent back to back without
            // waiting in between.
            connection.QueryTransferCash(81, 5001, 0);
            connection.QueryNonTradeableCashRecord(82, 5001, 0);
            // Both lists are awaited in one spin, so the test does not depend on which answer
            // comes first.
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<TransferCashReportList>().Any() && replies.OfType<NonTradeableCashRecordReportList>().Any(), Wait));
            Assert.Equal(report.OrderId, replies.OfType<TransferCashReportList>().Single().Messages.Single().OrderId);
            // 1005000 is the starting 1,000,000 plus the 5000 moved in from the bank.
            Assert.Equal(1005000, replies.OfType<NonTradeableCashRecordReportList>().Single().Messages.Single().AvailableAmount);
        }

        /// <summary>
        /// 银证转账's 刷新银证转账结果 names the bank balance query by the number its record
        /// carries (UIClient's BankBalanceRecord.EntrustNo), and is answered under that number.
        /// </summary>
        [Fact]
        public void BankBalanceQueryIsRefreshedByItsNumber()
        {
            StartServer(0);
            var replies = new ConcurrentQueue<IMessage>();
            connection.OnProtoMessageArrived += (sender, msg) => replies.Enqueue(msg);

            // The bank password is encrypted with connection.Encrypt, which uses the salt
            // StartServer passes to the server, so the server can read it.
            connection.QueryBankBalance(new TRXBankBalanceQueryRequest { TradeUnit = 5001, BankNo = "1", BankPassword = connection.Encrypt("123456") });
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<BankTransferRecord>().Any(), Wait));
            // The first record's EntrustNo is the only handle the refresh gets for naming the
            // query.
            string entrustNo = replies.OfType<BankTransferRecord>().Single().EntrustNo;
            connection.ForceRefreshBankBalance(new TRXForceRefreshBankBalance { TradeUnit = 5001, QueryRequestNO = entrustNo });
            // Exactly two records must carry the number and the full balance: the one from the
            // first query and the one from the refresh.
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<BankTransferRecord>().Count(r => r.EntrustNo == entrustNo && r.Balance == 1000000) == 2, Wait));
        }

        /// <summary>
        /// A bank balance query without a bank password is sent without one.
        /// </summary>
        [Fact]
        public void BankBalanceQueryWithoutPasswordIsAnswered()
        {
            StartServer(0);
            var replies = new ConcurrentQueue<IMessage>();
            connection.OnProtoMessageArrived += (sender, msg) => replies.Enqueue(msg);

            // BankPassword is left unset; the test only needs some record to come back.
            connection.QueryBankBalance(new TRXBankBalanceQueryRequest { TradeUnit = 5001, BankNo = "1" });
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<BankTransferRecord>().Any(), Wait));
        }

        [Fact]
        public void StartedCashBalanceTaskIsAnsweredAndQueried()
        {
            StartServer(0);
            var replies = new ConcurrentQueue<IMessage>();
            connection.OnProtoMessageArrived += (sender, msg) => replies.Enqueue(msg);

            // 71 is the request id, checked below as RequestId, and 1000 is the value the task
            // query later returns as DiffThreshold.
            connection.TwoMarketAccountCashBalanceInstrument(71, 5001, 20260101091500000, 20260101153000000, 1000, 60,
                CashBalanceTaskActionType.CashBalanceTaskActionStart, SelfPeerSystemType.SelfSystem, 500);
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<TwoMarketAccountCashBalanceReport>().Any(), Wait));
            var started = replies.OfType<TwoMarketAccountCashBalanceReport>().Single();
            Assert.True(started.IsSuccess);
            Assert.Equal(71, started.RequestId);
            Assert.Equal(CashBalanceTaskStatusType.CashBalanceTaskStatusRunning, started.Task.Status);

            connection.QueryTwoMarketAccountCashBalanceTaskRequest(72, 5001);
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<QueryTwoMarketAccountCashBalanceTaskReport>().Any(), Wait));
            // The task returned by the query must be the one just started: same account, the
            // threshold of 1000, and still running.
            var task = replies.OfType<QueryTwoMarketAccountCashBalanceTaskReport>().Single().Task;
            Assert.Equal(5001, task.Account);
            Assert.Equal(1000, task.DiffThreshold);
            Assert.Equal(CashBalanceTaskStatusType.CashBalanceTaskStatusRunning, task.Status);
        }
    }
}
