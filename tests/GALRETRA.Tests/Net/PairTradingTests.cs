using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Google.Protobuf;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs.APIStructs;

    /// <summary>
    /// The pair-trading screen's jobs (UcPairTrading) through HttpChannel on the fixture's
    /// logged-in UIClient. The replies are read where UIClient's connection raises them (UIClient's
    /// handler of them cannot be compiled by Mono, see SecuritiesTests), and turned into the
    /// screen's records as that handler turns them.
    /// </summary>
    public partial class NetTests
    {
        [Fact]
        public void AddedPairTradingStrategyIsStartedAndQueriedWithItsStatus()
        {
            var replies = new ConcurrentQueue<IMessage>();
            EventHandler<IMessage> onReply = (sender, message) => replies.Enqueue(message);
            var connection = fixture.Client.Connection;
            // Combining onReply first makes it run ahead of the handlers already assigned, so it
            // sees each reply before UIClient's own handler does.
            connection.OnProtoMessageArrived = onReply + connection.OnProtoMessageArrived;
            try
            {
                // As PairTradingWindow hands it back: two legs of trade unit 5001.
                var strategy = new TRXPairTradingStrategy { ServerId = "", StrategyName = "pair-test" };
                strategy.StrategyParameters.BasisFormula = "1.最新价-2.最新价";
                strategy.StrategyParameters.ValidDate = new TRXPairTime { Start = new DateTime(2026, 1, 5), End = new DateTime(2026, 12, 31) };
                strategy.StrategyParameters.PairTradingLegList[0].TradeUnit = 5001;
                strategy.StrategyParameters.PairTradingLegList[0].Symbol = "600000";
                strategy.StrategyParameters.PairTradingLegList[1].TradeUnit = 5001;
                strategy.StrategyParameters.PairTradingLegList[1].Symbol = "000001";
                var add = new TRXPairTradingOperationRequest { Operation = TRXStrategyOperationType.StrategyInsertOperation, Strategy = strategy };
                HttpChannel.SendPairTradingOperation(add);
                // The inserted strategy comes back with its server key and starts suspended; only
                // the resume action below moves it to Normal.
                var added = new TRXPairTradingStrategy(WaitPairTradingResponse(replies, add.RequestId));
                Assert.True(added.StrategyId > 0);
                Assert.Equal(TRXStrategyStatusType.StrategyStatusSuspended, added.StrategyStatus.Status);

                // 启动策略
                var start = new TRXPairTradingActionRequest { Action = TRXStrategyActionType.StrategyResumeAction, Strategy = added };
                HttpChannel.SendPairTradingAction(start);
                // The raw response strategy carries the proto enum StrategyStatusType, while the
                // converted record checked later carries TRXStrategyStatusType.
                Assert.Equal(StrategyStatusType.StrategyStatusNormal, WaitPairTradingResponse(replies, start.RequestId).StrategyStatus.Status);

                var query = new TRXQueryPairTradingStrategyRequest();
                HttpChannel.QueryPairTradingStrategy(query);
                // A query is answered with a PairTradingStrategyList rather than a response,
                // matched by the query's own RequestId because replies also still holds the two
                // earlier responses.
                Assert.True(SpinWait.SpinUntil(() => replies.OfType<PairTradingStrategyList>().Any(l => l.RequestId == query.RequestId), Wait));
                var listed = replies.OfType<PairTradingStrategyList>().First(l => l.RequestId == query.RequestId).Reports
                    .Select(s => new TRXPairTradingStrategy(s)).Single(s => s.StrategyId == added.StrategyId);
                Assert.Equal(TRXStrategyStatusType.StrategyStatusNormal, listed.StrategyStatus.Status);
                Assert.Equal("pair-test", listed.StrategyName);
                Assert.Equal("000001", listed.StrategyParameters.PairTradingLegList[1].Symbol);
                Assert.Equal(new DateTime(2026, 12, 31), listed.StrategyParameters.ValidDate.End);
            }
            finally
            {
                // Only onReply is removed, which leaves the connection's other handlers as they
                // were.
                connection.OnProtoMessageArrived -= onReply;
            }
        }

        private static PairTradingStrategy WaitPairTradingResponse(ConcurrentQueue<IMessage> replies, long requestId)
        {
            // An id of 0 is rejected before matching, so a request the send did not number cannot
            // pick up some other reply.
            Assert.NotEqual(0, requestId);
            // The whole queue is scanned on each spin; First then takes the earliest response with
            // that id.
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<PairTradingStrategyResponse>().Any(r => r.RequestId == requestId), Wait));
            return replies.OfType<PairTradingStrategyResponse>().First(r => r.RequestId == requestId).Strategy;
        }
    }
}
