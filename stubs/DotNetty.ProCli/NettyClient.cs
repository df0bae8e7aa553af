// Stands in for NettyClient of the DotNetty.ProCli client library: a TCP client on DotNetty that
// sends and receives protobuf messages, each framed by a 4-byte big-endian length, reads every
// frame with the parser it was given, and keeps the DataAdapter store of what it received.
using DotNetty.Buffers;
using DotNetty.Codecs;
using DotNetty.Handlers.Timeout;
using DotNetty.Transport.Bootstrapping;
using DotNetty.Transport.Channels;
using DotNetty.Transport.Channels.Sockets;
using Google.Protobuf;
using System;
using System.Net;
using System.Threading.Tasks;

namespace DotNetty.ProCli
{
    public class NettyClient : DataAdapter
    {
        /// <summary>
        /// Seconds without a write after which HeartBeatMessage is sent.
        /// </summary>
        private const int HeartBeatSeconds = 10;

        private readonly MessageParser parser;
        private readonly ILog log;
        private readonly object sync = new object();
        private IEventLoopGroup group;
        private Task connecting;

        public NettyClient(MessageParser parser, ILog log)
        {
            this.parser = parser;
            this.log = log;
        }

        /// <summary>
        /// Raised on the channel's thread with each message read.
        /// </summary>
        public event Action<IMessage> Read;

        /// <summary>
        /// Sent whenever the channel has written nothing for HeartBeatSeconds; none when null.
        /// </summary>
        public IMessage HeartBeatMessage { get; set; }

        /// <summary>
        /// Called with the channel once it is connected (an exception it throws is logged), and
        /// with null once it is closed.
        /// </summary>
        public Action<IChannel> OnChannel { get; set; }

        public IChannel Channel { get; private set; }

        public ChannelState ChannelStatus { get; private set; } = ChannelState.Disconnected;

        /// <summary>
        /// Connects to the end point unless connected already; calls made while a connect is under
        /// way share it. A failure throws.
        /// </summary>
        public Task Connect(IPEndPoint endPoint)
        {
            lock (sync)
            {
                if (ChannelStatus == ChannelState.Connected)
                {
                    return Task.CompletedTask;
                }
                if (connecting == null || connecting.IsCompleted)
                {
                    connecting = ConnectOnce(endPoint);
                }
                return connecting;
            }
        }

        private async Task ConnectOnce(IPEndPoint endPoint)
        {
            IEventLoopGroup loop = new MultithreadEventLoopGroup(1);
            var bootstrap = new Bootstrap()
                .Group(loop)
                .Channel<TcpSocketChannel>()
                .Option(ChannelOption.TcpNodelay, true)
                .Handler(new ActionChannelInitializer<ISocketChannel>(channel =>
                {
                    channel.Pipeline.AddLast(new LengthFieldBasedFrameDecoder(int.MaxValue, 0, 4, 0, 4));
                    channel.Pipeline.AddLast(new LengthFieldPrepender(4));
                    channel.Pipeline.AddLast(new IdleStateHandler(0, HeartBeatSeconds, 0));
                    channel.Pipeline.AddLast(new MessageHandler(this));
                }));
            IChannel connected;
            try
            {
                connected = await bootstrap.ConnectAsync(endPoint);
            }
            catch
            {
                await loop.ShutdownGracefullyAsync(TimeSpan.FromMilliseconds(100), TimeSpan.FromSeconds(1));
                throw;
            }
            lock (sync)
            {
                group = loop;
                Channel = connected;
                ChannelStatus = ChannelState.Connected;
            }
            log.Info($"connected to {endPoint}");
            try
            {
                OnChannel?.Invoke(connected);
            }
            catch (Exception e)
            {
                log.Error(e.ToString());
            }
        }

        /// <summary>
        /// Writes the message as one frame; nothing is written while disconnected.
        /// </summary>
        public Task WriteAndFlushAsync(IMessage message)
        {
            var channel = Channel;
            if (channel == null || ChannelStatus == ChannelState.Disconnected)
            {
                log.Warm($"not connected, {message.GetType().Name} not sent");
                return Task.CompletedTask;
            }
            return channel.WriteAndFlushAsync(Unpooled.WrappedBuffer(message.ToByteArray()));
        }

        /// <summary>
        /// Closes the channel; with milliseconds above 0 the client connects again to the same end
        /// point after that time.
        /// </summary>
        public void Reset(int milliseconds)
        {
            var channel = Channel;
            if (channel == null)
            {
                return;
            }
            var endPoint = channel.RemoteAddress as IPEndPoint;
            channel.CloseAsync().ContinueWith(async closed =>
            {
                if (milliseconds > 0 && endPoint != null)
                {
                    await Task.Delay(milliseconds);
                    try
                    {
                        await Connect(endPoint);
                    }
                    catch (Exception e)
                    {
                        log.Error(e.Message);
                    }
                }
            });
        }

        /// <summary>
        /// The event loop ends with the channel, so that no thread of the client outlives it.
        /// </summary>
        private void OnClosed(IChannel channel)
        {
            IEventLoopGroup closing;
            lock (sync)
            {
                if (Channel != channel)
                {
                    return;
                }
                ChannelStatus = ChannelState.Disconnected;
                closing = group;
                group = null;
            }
            closing?.ShutdownGracefullyAsync(TimeSpan.FromMilliseconds(100), TimeSpan.FromSeconds(1));
            log.Info("disconnected");
            OnChannel?.Invoke(null);
        }

        private class MessageHandler : ChannelHandlerAdapter
        {
            private readonly NettyClient client;

            public MessageHandler(NettyClient client)
            {
                this.client = client;
            }

            public override void ChannelRead(IChannelHandlerContext context, object message)
            {
                var buffer = (IByteBuffer)message;
                try
                {
                    var bytes = new byte[buffer.ReadableBytes];
                    buffer.ReadBytes(bytes);
                    client.Read?.Invoke(client.parser.ParseFrom(bytes));
                }
                catch (Exception e)
                {
                    client.log.Error(e.ToString());
                }
                finally
                {
                    buffer.Release();
                }
            }

            public override void UserEventTriggered(IChannelHandlerContext context, object evt)
            {
                var heartBeat = client.HeartBeatMessage;
                if (evt is IdleStateEvent && heartBeat != null)
                {
                    context.WriteAndFlushAsync(Unpooled.WrappedBuffer(heartBeat.ToByteArray()));
                }
            }

            public override void ChannelInactive(IChannelHandlerContext context)
            {
                client.OnClosed(context.Channel);
                base.ChannelInactive(context);
            }

            public override void ExceptionCaught(IChannelHandlerContext context, Exception exception)
            {
                client.log.Error(exception.Message);
                context.CloseAsync();
            }
        }
    }
}
