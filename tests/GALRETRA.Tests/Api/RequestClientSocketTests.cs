/*
 * Checks two behaviours of RequestClientSocket against a NetMQ RouterSocket on a loopback port.
 * First, its IsConnected flag follows whether a peer is bound there, and sends fail while none is.
 * Second, Dispose does not return until the read thread has ended, even while a message handler is
 * still running on it. Both tests poll with SpinWait up to the shared 15-second limit.
 */
using System;
using System.Threading;
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.api.Socket;
using NetMQ;
using NetMQ.Sockets;
using Xunit;

namespace GALRETRA.Tests.Api
{
    /// <summary>
    /// RequestClientSocket (a DEALER behind its own queue and threads) following the connection
    /// state of a ROUTER peer.
    /// </summary>
    public class RequestClientSocketTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

        [Fact]
        public void SendingWaitsForThePeerAndStopsWhenItGoes()
        {
            var context = ContextManager.Manager().Context;
            int port;
            using (var probe = new RouterSocket())
            {
                // The probe only reserves a free port; disposing it leaves nothing listening, so
                // the client starts with no peer.
                port = probe.BindRandomPort("tcp://127.0.0.1");
            }
            var client = new RequestClientSocket(context);
            client.Initialize("tcp://127.0.0.1:" + port);
            try
            {
                // Gives the client's threads time to try the connection before asserting that it
                // failed.
                Thread.Sleep(300);
                Assert.False(client.IsConnected);
                // xUnit's Assert.Throws<Exception> passes only for exactly System.Exception, not
                // for a derived type.
                Assert.Throws<Exception>(() => EncodingUtils.SendProtoMessage(new PingPong { Text = " " }, client));

                using (var peer = new RouterSocket())
                {
                    peer.Bind("tcp://127.0.0.1:" + port);
                    Assert.True(SpinWait.SpinUntil(() => client.IsConnected, Wait));
                }
                // Leaving the using block closes the peer, which the client must then report as a
                // disconnect.
                Assert.True(SpinWait.SpinUntil(() => !client.IsConnected, Wait));
            }
            finally
            {
                client.Dispose();
            }
        }

        /// <summary>
        /// Lets a test keep hold of the read thread, which Dispose clears.
        /// </summary>
        private class ThreadsProbe : RequestClientSocket
        {
            public ThreadsProbe(ZeroMQ.ZContext context) : base(context)
            {
            }

            public Thread ReadThread => readThread;
        }

        [Fact]
        public void DisposeStopsTheReadThreadBeforeItReturns()
        {
            var client = new ThreadsProbe(ContextManager.Manager().Context);
            var handling = new ManualResetEventSlim();
            // The reply's handler is still busy (spinning, so not in a wait) when Dispose is
            // called.
            client.MessageReceived += (sender, message) =>
            {
                handling.Set();
                var busy = System.Diagnostics.Stopwatch.StartNew();
                while (busy.Elapsed < Wait)
                {
                }
            };
            using (var peer = new RouterSocket())
            {
                int port = peer.BindRandomPort("tcp://127.0.0.1");
                client.Initialize("tcp://127.0.0.1:" + port);
                Assert.True(SpinWait.SpinUntil(() => client.IsConnected, Wait));
                EncodingUtils.SendProtoMessage(new PingPong { Text = " " }, client);
                NetMQMessage request = null;
                // The received frames begin with the ROUTER's identity frame for this client, so
                // sending them back unchanged routes the echo to the same client as its reply.
                Assert.True(peer.TryReceiveMultipartMessage(Wait, ref request));
                peer.SendMultipartMessage(request);
                Assert.True(handling.Wait(Wait));
                Thread readThread = client.ReadThread;

                client.Dispose();

                // The handler spins for the full 15 seconds, so this passes only if Dispose waits
                // for or ends the read thread rather than returning at once.
                Assert.False(readThread.IsAlive);
            }
        }
    }
}
