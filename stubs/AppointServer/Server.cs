// Stands in for the securities-lending appointment centre that AppointCenter
// (GALRETRA.Plugin.Appoint) connects to: a TCP server on 127.0.0.1 (DotNetty) that reads
// RequestItem frames and answers with ResponseItem frames, each a protobuf message behind a 4-byte
// big-endian length.
using DotNetty.Buffers;
using DotNetty.Codecs;
using DotNetty.Transport.Bootstrapping;
using DotNetty.Transport.Channels;
using DotNetty.Transport.Channels.Sockets;
using GALRETRA.APPOINT.Proto;
using Google.Protobuf;
using System;
using System.Net;
using System.Threading.Tasks;

namespace AppointServer
{
    /// <summary>
    /// Each connection is one session: it logs in with LoginRequest and must then send the token it
    /// got and its client ID with every request. Requests of a session that has not logged in, and
    /// empty frames (the client's heartbeat), are not answered.
    /// </summary>
    public class Server : IDisposable
    {
        private readonly int port;
        private readonly Appointments appointments;
        private IEventLoopGroup bossGroup;
        private IEventLoopGroup workerGroup;
        private IChannel channel;

        /// <summary>
        /// Port 0 binds a free port; Port tells which once started.
        /// </summary>
        public Server(int port, string appointFile, string signKey)
        {
            this.port = port;
            appointments = new Appointments(appointFile, signKey);
        }

        public int Port { get; private set; }

        public void Start()
        {
            bossGroup = new MultithreadEventLoopGroup(1);
            workerGroup = new MultithreadEventLoopGroup(1);
            var bootstrap = new ServerBootstrap()
                .Group(bossGroup, workerGroup)
                .Channel<TcpServerSocketChannel>()
                .ChildHandler(new ActionChannelInitializer<ISocketChannel>(child =>
                {
                    child.Pipeline.AddLast(new LengthFieldBasedFrameDecoder(int.MaxValue, 0, 4, 0, 4));
                    child.Pipeline.AddLast(new LengthFieldPrepender(4));
                    child.Pipeline.AddLast(new SessionHandler(appointments));
                }));
            channel = bootstrap.BindAsync(new IPEndPoint(IPAddress.Loopback, port)).Result;
            Port = ((IPEndPoint)channel.LocalAddress).Port;
        }

        public void Dispose()
        {
            channel?.CloseAsync().Wait();
            if (bossGroup != null)
            {
                Task.WaitAll(
                    bossGroup.ShutdownGracefullyAsync(TimeSpan.FromMilliseconds(100), TimeSpan.FromSeconds(1)),
                    workerGroup.ShutdownGracefullyAsync(TimeSpan.FromMilliseconds(100), TimeSpan.FromSeconds(1)));
            }
        }

        private class SessionHandler : ChannelHandlerAdapter
        {
            private readonly Appointments appointments;
            private readonly Session session = new Session();

            public SessionHandler(Appointments appointments)
            {
                this.appointments = appointments;
            }

            public override void ChannelRead(IChannelHandlerContext context, object message)
            {
                var buffer = (IByteBuffer)message;
                RequestItem request;
                try
                {
                    var bytes = new byte[buffer.ReadableBytes];
                    buffer.ReadBytes(bytes);
                    request = RequestItem.Parser.ParseFrom(bytes);
                }
                finally
                {
                    buffer.Release();
                }
                if (string.IsNullOrEmpty(request.Type))
                {
                    return;
                }
                IMessage answer = appointments.Answer(session, request);
                if (answer == null)
                {
                    Console.WriteLine("[{0}][{1}] not answered", request.Type, request.RequestId);
                    return;
                }
                var response = new ResponseItem
                {
                    RequestId = request.RequestId,
                    Type = answer.GetType().Name,
                    Content = answer.ToByteString()
                };
                context.WriteAndFlushAsync(Unpooled.WrappedBuffer(response.ToByteArray()));
            }

            public override void ExceptionCaught(IChannelHandlerContext context, Exception exception)
            {
                Console.WriteLine(exception.Message);
                context.CloseAsync();
            }
        }
    }
}
