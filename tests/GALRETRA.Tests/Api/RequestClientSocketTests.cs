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
                // The probe binds a free port and releases it, so the client dials a port with no
                // listener until the peer below binds the same one.
                port = probe.BindRandomPort("tcp://127.0.0.1");
            }
            var client = new RequestClientSocket(context);
            client.Initialize("tcp://127.0.0.1:" + port);
            try
            {
                Thread.Sleep(300);
                Assert.False(client.IsConnected);
                // With no peer connected, sending throws at once instead of queueing the message
                // for later.
                Assert.Throws<Exception>(() => EncodingUtils.SendProtoMessage(new PingPong { Text = " " }, client));

                using (var peer = new RouterSocket())
                {
                    peer.Bind("tcp://127.0.0.1:" + port);
                    Assert.True(SpinWait.SpinUntil(() => client.IsConnected, Wait));
                }
                // Disposing the peer drops the connection, and the client must notice that on its
                // own.
                Assert.True(SpinWait.SpinUntil(() => !client.IsConnected, Wait));
            }
            finally
            {
                client.Dispose();
            }
        }
    }
}
