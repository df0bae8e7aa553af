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
    /// The bank transfer screens' query of a trade unit's cash in the systems under it, sent on
    /// the managing socket as HttpChannel.QueryUnderlyingAccountCash sends it; the answer reaches
    /// UIClient through OnProtoMessageArrived.
    /// </summary>
    public class UnderlyingCashTests : TradingServerSession
    {
        public UnderlyingCashTests() : base(new ManagingConnectionTests.Spi(), 5001)
        {
        }

        [Fact]
        public void UnderlyingCashQueryGetsTheTradeUnitsCash()
        {
            StartServer(0);
            var replies = new ConcurrentQueue<IMessage>();
            connection.OnProtoMessageArrived += (sender, msg) => replies.Enqueue(msg);

            connection.QueryUnderlyingAccountCash(new TRXUnderlyingAccountCashQueryRequest { TradeUnit = 5001, RequestID = 61 });

            Assert.True(SpinWait.SpinUntil(() => replies.OfType<AccountCashReportList>().Any(), Wait));
            var list = replies.OfType<AccountCashReportList>().Single();
            Assert.True(list.IsSuccess);
            Assert.Equal(61, list.RequestId);
            Assert.Equal(5001, list.MainSystems.Single().Account);
            Assert.Equal(1000000, list.MainSystems.Single().AvailableBalance);
            Assert.Equal(5001, list.SubSystems.Single().Account);
        }
    }
}
