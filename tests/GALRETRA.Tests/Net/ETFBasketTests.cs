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
    // Named one by one, as in SecuritiesTests: GALRETRA.UI.Structs has its own ExDestination and
    // ETFReplaceFlag.
    using DataOp = GALRETRA.UI.Structs.DataOp;
    using EX_ETFBasket = GALRETRA.UI.Structs.EX_ETFBasket;
    using ResultFlag = GALRETRA.UI.Structs.ResultFlag;

    /// <summary>
    /// ETF清单's basket legs, through HttpChannel on the fixture's logged-in UIClient; the ETF's
    /// legs are read as the ETF screens query them (see SecuritiesTests).
    /// </summary>
    public partial class NetTests
    {
        /// <summary>
        /// A modified leg goes out as a modify, whose reply UcETFSecurityVM takes as the leg to
        /// replace, and the ETF then holds it in place of the old one.
        /// </summary>
        [Fact]
        public void ModifiedBasketLegReplacesTheLegOfItsETF()
        {
            Watch<EX_ETFBasket>(replies =>
            {
                HttpChannel.UploadExETFBasket(new EX_ETFBasket { MdETFSymbol = "159919.SZ", MdSymbol = "000001.SZ", Symbol = "000001", Quantity = 160000 });
                Assert.Equal(ResultFlag.OK, WaitFor(replies, r => r.DataOp == DataOp.UPDF).Flag);
            });

            var lists = new ConcurrentQueue<IMessage>();
            EventHandler<IMessage> onReply = (sender, message) => lists.Enqueue(message);
            var connection = fixture.Client.Connection;
            connection.OnProtoMessageArrived = onReply + connection.OnProtoMessageArrived;
            try
            {
                Assert.True(HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryETF, new DateTime(1970, 1, 1), "159919", TRXMarket.SZ_A, true));
                Assert.True(SpinWait.SpinUntil(() => lists.OfType<ETFList>().Any(), Wait));
                var legs = lists.OfType<ETFList>().First().Messages.Single().Legs.Where(l => l.SymbolWithSuffix == "000001.SZ");
                Assert.Equal(160000, Assert.Single(legs).Quantity);
            }
            finally
            {
                connection.OnProtoMessageArrived -= onReply;
            }
        }
    }
}
