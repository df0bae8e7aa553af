/*
 * Wraps a ZeroMQ client socket with a background receive loop. Initialize builds the socket, sets
 * high-water marks, attaches a monitor, connects, and starts a thread that polls for messages and
 * raises MessageReceived for each one. Send and that thread share the single ZSocket under
 * lock(this). Send also depends on the volatile connected flag, which only the
 * ConnectionStateChanged handler changes. TopicClientSocket is the SUB variant; like Send, its
 * Subscribe and UnSubscribe need Initialize to have created the socket first.
 */
using ZeroMQ;

// ReSharper disable once CheckNamespace
namespace com.dalbevan.galretra.api.Socket
{
    /// <summary>
    ///     Base class for sockets. using ZMQ socket.
    /// </summary>
    public class AlrarixClientSocket : AlrarixSocket, System.IDisposable
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("AlrarixClientSocket");

        protected string url;
        protected ZSocketType socketType;
        protected ZSocket socket;
        private System.Threading.Thread receivingThread;
        public event System.EventHandler<ZMessage> MessageReceived;

        public AlrarixClientSocket(ZContext context, ZSocketType socketType)
            : base(context)
        {
            this.socketType = socketType;
            // Subscribed in the constructor, before Initialize, so state changes raised while
            // connecting already reach the connected flag.
            ConnectionStateChanged += AlrarixClientSocket_ConnectionStateChanged;
        }

        /// <summary>
        /// Volatile because it is written on whichever thread raises ConnectionStateChanged and
        /// read by Send callers. It starts false, so Send throws until a Connected state arrives.
        /// </summary>
        private volatile bool connected = false;

        public bool IsConnected => connected;

        public void Initialize(string url)
        {
            this.url = url;
            socket = new ZSocket(context, socketType);
            // Both send and receive queues use the same high-water mark from AlrarixConstant.
            socket.SetOption(ZSocketOption.RCVHWM, AlrarixConstant.DefaultHWM);
            socket.SetOption(ZSocketOption.SNDHWM, AlrarixConstant.DefaultHWM);
            Logger.Debug($"Create Socket for type[{socketType}]");
            // Options and the monitor are set before Connect: ZeroMQ applies high-water marks to
            // connections made after they are set, and a monitor attached later would miss the
            // connect events.
            ZeroMQ.Monitoring.ZMonitors.Monitor(socket,monitorURL);
            StartMonitor();
            Logger.Debug($"Started monitoring for socket type[{socketType}]");

            try
            {
                socket.Connect(url);
                Logger.Info("Connecting to " + url + ".");
            }
            catch (System.Exception e)
            {
                Logger.Error("Failed to connect to [" + url + "].");
                Logger.Error(e);
                // A failed Connect is logged and rethrown, so no receive thread is started.
                throw e;
            }

            // A background thread, so it does not keep the process alive on exit.
            receivingThread = new System.Threading.Thread(Run)
            {
                IsBackground = true,
                Priority = System.Threading.ThreadPriority.Highest,
                Name = "MsgRcevingThread"
            };
            receivingThread.Start();
        }

        public void Send(ZMessage message)
        {
            if (!IsConnected)
            {
                throw new System.Exception("Socket is not connected.");
            }

            if (socket == null)
            {
                throw new System.Exception("No socket to send message.");
            }

            // The lock makes senders and the receiving thread take turns on the single ZSocket.
            lock (this)
            {
                socket.SendMessage(message);
            }
        }

        private void Run()
        {
            try
            {
                ZError errno = null;
                // IsAlive is always true for the running thread itself, so the loop ends only
                // through return, an exception or the thread being aborted.
                while (System.Threading.Thread.CurrentThread.IsAlive)
                {
                    errno = null;
                    ZMessage message;
                    lock (this)
                    {
                        // DontWait returns at once, so the lock is held only briefly and Send can
                        // take it between polls.
                        message = socket.ReceiveMessage(ZSocketFlags.DontWait, out errno);
                    }
                    if (message == null)
                    {
                        // EAGAIN only means nothing is queued; sleeping 1 ms keeps the poll from
                        // spinning a core.
                        if (errno == ZError.EAGAIN)
                        {
                            System.Threading.Thread.Sleep(1);
                            continue;
                        }

                        // ETERM is reported once the ZContext is terminated; the loop then exits.
                        if (errno.Equals(ZError.ETERM))
                        {
                            Logger.Error(System.Threading.Thread.CurrentThread.Name + " is interrupted somehow.");
                            return;
                        }

                        Logger.Error($"{System.Threading.Thread.CurrentThread.Name} run into error {errno}, has to stop.");
                        // Any other error ends the loop; the outer catch logs it and the thread
                        // stops.
                        throw new ZException(errno);
                    }

                    try
                    {
                        // Handlers run on this receive thread outside the lock. Their exceptions
                        // are logged and swallowed, so a failing handler does not stop receiving.
                        MessageReceived?.Invoke(this, message);
                    }
                    catch (System.Exception e)
                    {
                        Logger.Error(System.Threading.Thread.CurrentThread.Name + " run into error when dispatching message:" + e.Message);
                        Logger.Error(e);
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(e);
            }
        }

        private void AlrarixClientSocket_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            // States other than Connected and Disconnected leave the flag unchanged.
            if (e.NewState == ConnectionState.Connected)
            {
                connected = true;
            }
            else if (e.NewState == ConnectionState.Disconnected)
            {
                connected = false;
            }
        }

        /// <summary>
        /// The receiving thread is aborted and joined first, then the socket is closed.
        /// </summary>
        public void Dispose()
        {
            if (receivingThread != null)
            {
                receivingThread.Abort();
                receivingThread.Join();
                receivingThread = null;
            }
            // socket is null when Initialize never ran, and then nothing is closed.
            this.socket?.Close();
        }
    }

    /// <summary>
    ///     Topic based socket utility.
    /// </summary>
    public class TopicClientSocket : AlrarixClientSocket
    {
        /// <summary>
        /// A SUB socket delivers nothing until Subscribe is called. In ZeroMQ an empty topic
        /// matches every message, and other topics match by prefix.
        /// </summary>
        public TopicClientSocket(ZContext context)
            : base(context, ZSocketType.SUB)
        {
        }

        public void Subscribe(string topic)
        {
            socket.Subscribe(topic);
        }

        public void UnSubscribe(string topic)
        {
            socket.Unsubscribe(topic);
        }
    }
}
