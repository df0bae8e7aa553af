// Stands in for ZeroMQ.ZSocket of clrzmq4, handing the work on to a NetMQ socket of the same type.
using System;
using NetMQ;
using NetMQ.Sockets;

namespace ZeroMQ
{
    public class ZSocket
    {
        private volatile bool closed;

        public ZSocket(ZContext context, ZSocketType socketType)
        {
            switch (socketType)
            {
                case ZSocketType.SUB:
                    Socket = new SubscriberSocket();
                    break;
                case ZSocketType.PUSH:
                    Socket = new PushSocket();
                    break;
                case ZSocketType.PULL:
                    Socket = new PullSocket();
                    break;
                default:
                    Socket = new DealerSocket();
                    break;
            }
        }

        internal NetMQSocket Socket { get; }

        public byte[] Identity
        {
            set { Socket.Options.Identity = value; }
        }

        public bool SetOption(ZSocketOption option, int value)
        {
            if (option == ZSocketOption.SNDHWM)
            {
                Socket.Options.SendHighWatermark = value;
            }
            else
            {
                Socket.Options.ReceiveHighWatermark = value;
            }
            return true;
        }

        public void Bind(string endpoint)
        {
            Socket.Bind(endpoint);
        }

        public void Connect(string endpoint)
        {
            Socket.Connect(endpoint);
        }

        public void Subscribe(string topic)
        {
            ((SubscriberSocket)Socket).Subscribe(topic);
        }

        public void Unsubscribe(string topic)
        {
            ((SubscriberSocket)Socket).Unsubscribe(topic);
        }

        public void Close()
        {
            closed = true;
            Socket.Close();
        }

        public void SendMessage(ZMessage message)
        {
            Socket.SendMultipartMessage(ToNetMQ(message));
        }

        /// <summary>
        /// False with ETERM when the socket is closed.
        /// </summary>
        public bool Send(ZMessage message, out ZError error)
        {
            try
            {
                SendMessage(message);
                error = null;
                return true;
            }
            catch (Exception e) when (closed || e is TerminatingException || e is ObjectDisposedException)
            {
                error = ZError.ETERM;
                return false;
            }
        }

        /// <summary>
        /// Waits for the next message, or with DontWait takes one only if it is there (null with
        /// EAGAIN if not); null with ETERM once the socket is closed.
        /// </summary>
        public ZMessage ReceiveMessage(ZSocketFlags flags, out ZError error)
        {
            var message = new NetMQMessage();
            try
            {
                while (!closed)
                {
                    // Unlike clrzmq4, whose blocking receive waits inside the native library, this
                    // stub waits in 100 ms slices and checks the closed flag between them, so a
                    // Close from another thread ends the wait with null and ETERM.
                    if (Socket.TryReceiveMultipartMessage(flags == ZSocketFlags.DontWait ? TimeSpan.Zero : TimeSpan.FromMilliseconds(100), ref message))
                    {
                        error = null;
                        return FromNetMQ(message);
                    }
                    if (flags == ZSocketFlags.DontWait)
                    {
                        error = ZError.EAGAIN;
                        return null;
                    }
                }
            }
            catch (Exception e) when (closed || e is TerminatingException || e is ObjectDisposedException)
            {
            }
            error = ZError.ETERM;
            return null;
        }

        internal bool IsClosed => closed;

        internal static NetMQMessage ToNetMQ(ZMessage message)
        {
            var result = new NetMQMessage();
            foreach (var frame in message)
            {
                result.Append(frame.Read());
            }
            return result;
        }

        internal static ZMessage FromNetMQ(NetMQMessage message)
        {
            var result = new ZMessage();
            foreach (var frame in message)
            {
                result.Add(new ZFrame(frame.ToByteArray()));
            }
            return result;
        }
    }
}
