using System;
using System.Collections.Concurrent;
using System.Threading;
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.api.Socket;
using Google.Protobuf;
using NetMQ;
using NetMQ.Sockets;
using Xunit;

namespace GALRETRA.Tests.Api
{
    /// <summary>
    /// The trading API's request path: RequestClientSocket (a DEALER behind its own queue and
    /// threads) and EncodingUtils (PayloadHeader frame, then the body), against a ROUTER peer.
    /// </summary>
    public class RequestClientSocketTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        [Fact]
        public void RequestIsAnsweredWithTheReplyDecodedToItsMessageType()
        {
            var context = ContextManager.Manager().Context;
            using (var peer = new RouterSocket())
            {
                int port = peer.BindRandomPort("tcp://127.0.0.1");
                var client = new RequestClientSocket(context);
                var replies = new BlockingCollection<object>();
                client.MessageReceived += (sender, message) =>
                {
                    object decoded;
                    if (EncodingUtils.Decode(message, out decoded))
                    {
                        replies.Add(decoded);
                    }
                };
                client.Initialize("tcp://127.0.0.1:" + port);
                try
                {
                    Assert.True(SpinWait.SpinUntil(() => client.IsConnected, Wait));

                    EncodingUtils.SendProtoMessage(new TradingHandshakeRequest { SessionToken = 7, ClientId = 3, RequestId = 11 }, client);

                    var request = new NetMQMessage();
                    Assert.True(peer.TryReceiveMultipartMessage(Wait, ref request));
                    Assert.Equal(3, request.FrameCount);
                    var header = PayloadHeader.Parser.ParseFrom(request[1].ToByteArray());
                    Assert.Equal(nameof(TradingHandshakeRequest), header.MsgName);
                    Assert.Equal(PayloadType.Proto, header.PayloadType);
                    var handshake = TradingHandshakeRequest.Parser.ParseFrom(request[2].ToByteArray());

                    var reply = new NetMQMessage();
                    reply.Append(request[0].ToByteArray());
                    reply.Append(new PayloadHeader { MsgName = nameof(TradingHandshakeResponse), PayloadType = PayloadType.Proto }.ToByteArray());
                    reply.Append(new TradingHandshakeResponse { SessionToken = handshake.SessionToken, ClientId = handshake.ClientId, RequestId = handshake.RequestId, IsSuccess = true }.ToByteArray());
                    peer.SendMultipartMessage(reply);

                    object received;
                    Assert.True(replies.TryTake(out received, Wait));
                    var response = Assert.IsType<TradingHandshakeResponse>(received);
                    Assert.Equal(11, response.RequestId);
                    Assert.Equal(3, response.ClientId);
                    Assert.True(response.IsSuccess);
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        [Fact]
        public void SendingWaitsForThePeerAndStopsWhenItGoes()
        {
            var context = ContextManager.Manager().Context;
            int port;
            using (var probe = new RouterSocket())
            {
                port = probe.BindRandomPort("tcp://127.0.0.1");
            }
            var client = new RequestClientSocket(context);
            client.Initialize("tcp://127.0.0.1:" + port);
            try
            {
                Thread.Sleep(300);
                Assert.False(client.IsConnected);
                Assert.Throws<Exception>(() => EncodingUtils.SendProtoMessage(new PingPong { Text = " " }, client));

                using (var peer = new RouterSocket())
                {
                    peer.Bind("tcp://127.0.0.1:" + port);
                    Assert.True(SpinWait.SpinUntil(() => client.IsConnected, Wait));
                }
                Assert.True(SpinWait.SpinUntil(() => !client.IsConnected, Wait));
            }
            finally
            {
                client.Dispose();
            }
        }
    }
}
