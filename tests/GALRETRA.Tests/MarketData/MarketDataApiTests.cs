/*
 * Drives MarketDataApi against a local MarketDataServer that replays quotes.csv. It checks that
 * subscribed topics receive quotes and ETF arbitrage data, with the suffix split into Symbol and
 * Market, and that unsubscribing stops delivery. It also checks that subscriptions are counted per
 * request but not doubled by the resubscription after a reconnect. xUnit builds a new instance for
 * each test, so each test gets its own server on a free port, a connected api and an empty Spi,
 * and Dispose tears them down. The Spi fills concurrent queues from the api's callbacks, and the
 * tests poll those queues with SpinWait for up to 15 seconds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace GALRETRA.Tests.MarketData
{
    using com.dalbevan.galretra.mdapi;
    using MarketDataLib;

    /// <summary>
    /// MarketDataApi against the market-data stand-in (stubs/MarketDataServer) and its shipped
    /// quotes.csv, publishing every 100 ms.
    /// </summary>
    public class MarketDataApiTests : IDisposable
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

        private readonly int port = GALRETRA.Tests.Managing.TradingServerSession.FreePort();
        /// <summary>
        /// Not readonly because the reconnect test replaces the server on the same port.
        /// </summary>
        private MarketDataServer.Server server;
        private readonly MarketDataApi api = new MarketDataApi();
        private readonly Spi spi = new Spi();

        public MarketDataApiTests()
        {
            server = new MarketDataServer.Server(port, "quotes.csv", 100);
            server.Start();
            api.Register(spi);
            api.Connect("127.0.0.1", port);
            // Every test starts from a connected api; the constructor fails if connecting takes
            // longer than 15 seconds.
            Assert.True(SpinWait.SpinUntil(() => api.IsConnected, Wait));
        }

        public void Dispose()
        {
            ((IDisposable)api).Dispose();
            server.Dispose();
        }

        [Fact]
        public void SubscribedSymbolsReceiveTheirQuotations()
        {
            // A topic carries a market suffix: "600000.sh" comes back as Symbol "600000" with
            // Market "SH", and the prices asserted below are the values from quotes.csv.
            Assert.True(api.Subscribe(new List<string> { "600000.sh", "000001.sz" }, 1));

            Assert.True(SpinWait.SpinUntil(() => spi.Quotes.Any(q => q.Symbol == "600000") && spi.Quotes.Any(q => q.Symbol == "000001"), Wait));
            var quote = spi.Quotes.First(q => q.Symbol == "600000");
            Assert.Equal("SH", quote.Market);
            Assert.Equal(10.35, quote.LastPrice);
            Assert.Equal(10.34, quote.BidPrice1);
            Assert.Equal(41800, quote.AskSize1);
        }

        [Fact]
        public void UnsubscribedSymbolReceivesNoMore()
        {
            Assert.True(api.Subscribe("600000.sh", 2));
            // The snapshot and at least one timed push.
            Assert.True(SpinWait.SpinUntil(() => spi.Quotes.Count >= 2, Wait));

            Assert.True(api.UnSubscribe("600000.sh", 3));
            Assert.True(SpinWait.SpinUntil(() => spi.UnSubscribed.Contains("600000.sh"), Wait));
            // Counted only after the unsubscribe is confirmed, so any later quote would be new;
            // 500 ms covers five 100 ms publishing rounds with none arriving.
            int received = spi.Quotes.Count;
            Thread.Sleep(500);

            Assert.Equal(received, spi.Quotes.Count);
        }

        [Fact]
        public void SubscribedEtfReceivesItsArbitrageData()
        {
            // ETF arbitrage topics take the same form: "arb_1_510050.sh" yields Symbol
            // "arb_1_510050" and Market "SH", delivered through ArbQuotes rather than Quotes.
            Assert.True(api.Subscribe("arb_1_510050.sh", 4));

            Assert.True(SpinWait.SpinUntil(() => spi.ArbQuotes.Any(), Wait));
            var arb = spi.ArbQuotes.First();
            Assert.Equal("arb_1_510050", arb.Symbol);
            Assert.Equal("SH", arb.Market);
            Assert.Equal(0.0002, arb.Discount);
            Assert.Equal(0.0004, arb.Premium);
            Assert.Equal(2.6598, arb.Dopv);
        }

        /// <summary>
        /// A topic subscribed twice is counted twice; one unsubscribe keeps it on the server.
        /// </summary>
        [Fact]
        public void TopicHeldTwiceStaysAfterOneUnsubscribe()
        {
            api.Subscribe("000001.sz", 5);
            api.Subscribe("000001.sz", 6);
            Assert.True(SpinWait.SpinUntil(() => spi.Subscribed.Count(t => t == "000001.sz") == 2, Wait));

            Assert.True(api.UnSubscribe("000001.sz", 7));
            int received = spi.Quotes.Count;

            // More than one further quote shows the topic is still published after the first
            // unsubscribe, and no unsubscribe confirmation is recorded for it.
            Assert.True(SpinWait.SpinUntil(() => spi.Quotes.Count > received + 1, Wait));
            Assert.Empty(spi.UnSubscribed);
        }

        /// <summary>
        /// The resubscription after a reconnect does not count the topic again.
        /// </summary>
        [Fact]
        public void OneUnsubscribeReleasesATopicAfterReconnect()
        {
            api.Subscribe("600000.sh", 8);
            Assert.True(SpinWait.SpinUntil(() => spi.Subscribed.Count == 1, Wait));
            // Closing and restarting the server on the same port forces the api to reconnect; its
            // resubscription shows up as the second Subscribed entry.
            server.Dispose();
            server = new MarketDataServer.Server(port, "quotes.csv", 100);
            server.Start();
            Assert.True(SpinWait.SpinUntil(() => spi.Subscribed.Count == 2, Wait));

            // A single unsubscribe now releases the topic, so the resubscription was not counted
            // as a second hold.
            Assert.True(api.UnSubscribe("600000.sh", 9));
            Assert.True(SpinWait.SpinUntil(() => spi.UnSubscribed.Contains("600000.sh"), Wait));
        }

        /// <summary>
        /// Records subscribe results and every quote in concurrent queues, because callbacks arrive
        /// on the api's threads while the test reads them; the other callbacks do nothing.
        /// </summary>
        private class Spi : MarketDataSpi
        {
            public readonly ConcurrentQueue<MarketData> Quotes = new ConcurrentQueue<MarketData>();
            public readonly ConcurrentQueue<ETFArbMarketData> ArbQuotes = new ConcurrentQueue<ETFArbMarketData>();
            public readonly ConcurrentQueue<string> Subscribed = new ConcurrentQueue<string>();
            public readonly ConcurrentQueue<string> UnSubscribed = new ConcurrentQueue<string>();

            public void OnConnected()
            {
            }

            public void OnDisconnected(string errorMessage)
            {
            }

            public void OnMarketData(MarketData quotation)
            {
                Quotes.Enqueue(quotation);
            }

            public void OnMarketData(List<MarketData> quotations)
            {
                // Batch deliveries land in the same queue as single ones, so the counts include
                // both.
                quotations.ForEach(Quotes.Enqueue);
            }

            public void OnMarketData(ETFArbMarketData quotation)
            {
                ArbQuotes.Enqueue(quotation);
            }

            public void OnMarketData(List<ETFArbMarketData> quotations)
            {
                quotations.ForEach(ArbQuotes.Enqueue);
            }

            public void OnQueryMonLimitOrderQtyRatioResponse(QueryMonLimitOrderQtyRatioResponseModel response)
            {
            }

            public void OnQueryMonNetBuyAmountGroupByAccountResponse(TRXQueryMonNetBuyAmountGroupByAccountResponse response)
            {
            }

            public void OnQueryRunningLimitQtyGroupByAccountResponse(QueryRunningLimitQtyGroupByAccountModel response)
            {
            }

            public void OnSubscribeResponse(long requestId, bool isSuccess, List<string> topics)
            {
                // Failed responses are dropped, so a failed subscribe shows up only as a SpinWait
                // timeout.
                if (isSuccess)
                {
                    topics.ForEach(Subscribed.Enqueue);
                }
            }

            public void OnUnSubscribeResponse(long requestId, bool isSuccess, List<string> topics)
            {
                if (isSuccess)
                {
                    topics.ForEach(UnSubscribed.Enqueue);
                }
            }
        }
    }
}
