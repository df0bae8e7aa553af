/*
 * Client socket that talks to one remote endpoint through a ZeroMQ DEALER while keeping all DEALER
 * traffic on a single IO thread, as ZeroMQ sockets are not meant to be shared across threads. Send
 * queues a message. A task-pool consumer pushes it over an inproc PUSH/PULL pair to the IO thread,
 * which forwards it to the DEALER. Replies from the DEALER are forwarded over a second inproc pair
 * to a read thread that raises MessageReceived. IsConnected follows the monitor events from the
 * base class, and Send refuses messages until the monitor has reported a connection. Setup must
 * run Initialize, Connect and Start in that order, which Initialize(url) does.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using ZeroMQ;
using ZeroMQ.Monitoring;
using log4net;

namespace com.dalbevan.galretra.api.Socket
{
    public class RequestClientSocket : AlrarixSocket, IDisposable
    {
        protected System.Threading.Thread ioThread;
        protected System.Threading.Thread readThread;

        /// <summary>
        /// frontSocket is the DEALER to the remote peer. outToInSocket (PUSH, bound) feeds
        /// readSocket (PULL, connected). writeSocket (PUSH, connected) feeds inToOutSocket (PULL,
        /// bound).
        /// </summary>
        protected ZSocket frontSocket, outToInSocket, inToOutSocket, readSocket, writeSocket;
        protected String name, identity;
        /// <summary>
        /// Both prefixes get a NextURL suffix in Initialize, so instances sharing one context do
        /// not collide on inproc names.
        /// </summary>
        protected string msgOutToInUrl = "inproc://dealer_";
        protected string msgInToOutUrl = "inproc://puller_";

        /// <summary>
        /// Each flag is written by its own thread: false on entry and true when its loop ends
        /// through an exception or a break.
        /// </summary>
        protected volatile bool ioQuited = false;
        protected volatile bool readQuited = false;

        public event EventHandler<ZMessage> MessageReceived;

        /// <summary>
        /// Set from the monitor thread, so it becomes true only some time after Connect returns.
        /// </summary>
        public bool IsConnected { get; private set; }

        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();
        /// <summary>
        /// Bounded to DefaultHWM entries; when full, Send waits up to 100 ms for room.
        /// </summary>
        private readonly BlockingCollection<ZMessage> _writeTaskQueue = new BlockingCollection<ZMessage>(AlrarixConstant.DefaultHWM);

        public RequestClientSocket(ZContext context) : base(context)
        {
            // This time-based name appears in both thread names, for example
            // "ReadThread-140509123@1".
            name = NextURL();
            // Subscribing to its own base event is what keeps IsConnected in step with the
            // monitor.
            ConnectionStateChanged += RequestClientSocket_ConnectionStateChanged;
        }

        /// <summary>
        /// Applied only when frontSocket is created in Initialize, so it must be called before
        /// Initialize(url) to have any effect.
        /// </summary>
        public void SetIdentity(string identity)
        {
            this.identity = identity;
        }

        /// <summary>
        /// Locking on the shared context keeps two instances from setting up sockets on it at the
        /// same time.
        /// </summary>
        public void Initialize(String url)
        {
            lock(context)
            {
                Initialize();
                Connect(url);
                Start();
            }
        }

        /// <summary>
        /// The threads are aborted and joined before their sockets are closed, and the send queue
        /// is completed so its consumer ends. Calling this before Initialize throws, because the
        /// sockets are still null.
        /// </summary>
        public new void Dispose()
        {
            if (readThread != null)
            {
                readThread.Abort();
                readThread.Join();
                readThread = null;
            }

            if (ioThread != null)
            {
                ioThread.Abort();
                ioThread.Join();
                ioThread = null;
            }

            inToOutSocket.Close();
            writeSocket.Close();
            readSocket.Close();
            outToInSocket.Close();
            frontSocket.Close();

            _compositeDisposable.Dispose();
            _writeTaskQueue.CompleteAdding();
            base.Dispose();
        }

        /// <summary>
        /// Returns once the message is queued, not once it is sent. A message that cannot be queued
        /// within 100 ms is logged and dropped without an exception.
        /// </summary>
        public void Send(ZMessage message)
        {
            if(!IsConnected)
            {
                throw new Exception("Socket is not connected.");
            }

            if (frontSocket == null)
            {
                throw new Exception("No frontSocket to send message.");
            }

            // For example, with DefaultHWM messages already waiting and the consumer stalled,
            // TryAdd returns false after 100 ms.
            bool added = _writeTaskQueue.TryAdd(message, 100);
            if (!added)
            {
                Logger.Error("Failed to add message to queue in time:" + message);
            }
            else
            {
                Logger.DebugFormat("[MsgAdded]:{0}", message);
            }
        }

        protected void Initialize()
        {
            // Each call gets a fresh counter value, so the two URLs differ even within one
            // millisecond.
            msgInToOutUrl += NextURL();
            msgOutToInUrl += NextURL();
            
            outToInSocket = new ZSocket(context, ZSocketType.PUSH);
            inToOutSocket = new ZSocket(context, ZSocketType.PULL);

            // The same high-water mark bounds every hop, so the inproc pair holds no more than the
            // DEALER does.
            outToInSocket.SetOption(ZSocketOption.SNDHWM, AlrarixConstant.DefaultHWM);
            outToInSocket.SetOption(ZSocketOption.RCVHWM, AlrarixConstant.DefaultHWM);

            inToOutSocket.SetOption(ZSocketOption.SNDHWM, AlrarixConstant.DefaultHWM);
            inToOutSocket.SetOption(ZSocketOption.RCVHWM, AlrarixConstant.DefaultHWM);

            readSocket = new ZSocket(context, ZSocketType.PULL);
            writeSocket = new ZSocket(context, ZSocketType.PUSH);

            frontSocket = new ZSocket(context, ZSocketType.DEALER);
            // An empty or null identity leaves ZeroMQ's own routing id on the DEALER; otherwise
            // the peer sees the UTF-8 bytes of this string.
            if (!string.IsNullOrEmpty(this.identity))
            {
                this.frontSocket.Identity = System.Text.Encoding.UTF8.GetBytes(this.identity);
            }
            frontSocket.SetOption(ZSocketOption.SNDHWM, AlrarixConstant.DefaultHWM);
            frontSocket.SetOption(ZSocketOption.RCVHWM, AlrarixConstant.DefaultHWM);
            com.galretra.api.Logger.AsynLogger.INSTANCE.Debug(string.Format("Create Socket for type[{0}]", ZSocketType.DEALER));

            // Monitoring is attached before Connect, so the DEALER's first Connected event already
            // reaches IsConnected.
            ZMonitors.Monitor(this.frontSocket, monitorURL);
            StartMonitor();
            
            Logger.DebugFormat("Started monitoring for frontSocket type[{0}]", ZSocketType.DEALER);
            
            // GetConsumingEnumerable blocks on a task-pool thread until messages arrive, and Rx
            // delivers them one at a time in queue order, so only this consumer uses writeSocket.
            // It ends when CompleteAdding is called.
            var subscription = this._writeTaskQueue.GetConsumingEnumerable()
                        .ToObservable(TaskPoolScheduler.Default)
                        .Subscribe(message =>
                        {
                            // Catching here keeps a failed send from ending the subscription;
                            // later messages are still sent.
                            try
                            {
                                if (message != null)
                                {
                                    if (writeSocket != null)
                                    {
                                        writeSocket.SendMessage(message);
                                        Logger.DebugFormat("[MsgOut]:{0}", message);
                                    }
                                }

                                Logger.DebugFormat("SendingQueue.size[{0}]", _writeTaskQueue.Count);
                            }
                            catch (Exception e)
                            {
                                Logger.Error(e);
                            }
                        });
            // Disposing the composite in Dispose removes this subscription.
            this._compositeDisposable.Add(subscription);
        }

        /// <summary>
        /// Each inproc endpoint is bound before its peer connects to it. Any failure is logged and
        /// rethrown, leaving the remaining sockets unconnected.
        /// </summary>
        protected void Connect(string url)
        {
            try
            {
                outToInSocket.Bind(msgOutToInUrl);
                com.galretra.api.Logger.AsynLogger.INSTANCE.Info("Listen at " + msgOutToInUrl + ".");
            }
            catch (Exception e)
            {
                Logger.Error("Failed to listen at [" + msgOutToInUrl + "].");
                Logger.Error(e);

                throw e;
            }

            try
            {

                inToOutSocket.Bind(msgInToOutUrl);
                com.galretra.api.Logger.AsynLogger.INSTANCE.Info("Listen at " + msgInToOutUrl + ".");
            }
            catch (Exception e)
            {
                Logger.Error("Failed to listen at [" + msgInToOutUrl + "].");
                Logger.Error(e);

                throw e;
            }

            try
            {
                readSocket.Connect(msgOutToInUrl);
                com.galretra.api.Logger.AsynLogger.INSTANCE.Info("Connect to " + msgOutToInUrl + ".");
            }
            catch(Exception e)
            {
                Logger.Error("Failed to connect to ["+msgOutToInUrl+"].");
                Logger.Error(e);

                throw e;
            }

            try
            {
                writeSocket.Connect(msgInToOutUrl);
                com.galretra.api.Logger.AsynLogger.INSTANCE.Info("Connect to " + msgInToOutUrl + ".");
            }
            catch (Exception e)
            {
                Logger.Error("Failed to connect to [" + msgInToOutUrl + "].");
                Logger.Error(e);

                throw e;
            }

            try
            {
                // A DEALER connect returns without waiting for the peer; the actual connection is
                // reported later by the monitor.
                frontSocket.Connect(url);
                com.galretra.api.Logger.AsynLogger.INSTANCE.Info("Connecting to " + url + ".");
            }
            catch (Exception e)
            {
                Logger.Error("Failed to connect to [" + url + "].");
                Logger.Error(e);

                throw e;
            }

        }

        /// <summary>
        /// Both threads are background threads, so they do not keep the process alive.
        /// </summary>
        protected void Start()
        {
            readThread = new System.Threading.Thread(Read);
            readThread.IsBackground = true;
            readThread.Priority = ThreadPriority.Highest;
            readThread.Name = "ReadThread-" + name;
            readThread.Start();

            ioThread = new System.Threading.Thread(Run);
            ioThread.IsBackground = true;
            ioThread.Priority = ThreadPriority.Highest;
            ioThread.Name = "IOThread-" + name;
            ioThread.Start();
        }

        #region Event Handler

        /// <summary>
        /// Runs on the monitor thread; states other than Connected and Disconnected leave
        /// IsConnected as it is.
        /// </summary>
        void RequestClientSocket_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            if (e.NewState == ConnectionState.Connected)
            {
                IsConnected = true;
                Console.WriteLine(IsConnected);
            }
            else if (e.NewState == ConnectionState.Disconnected)
            {
                IsConnected = false;
            }
        }

        #endregion

        /// <summary>
        /// Runs on readThread, so MessageReceived handlers run there too and block further reads
        /// while they execute.
        /// </summary>
        private void Read()
        {
            com.galretra.api.Logger.AsynLogger.INSTANCE.Info(Thread.CurrentThread.Name + " is running.");

            readQuited = false;

            try
            {
                ZSocket[] sockets = new ZSocket[] { this.readSocket };
                ZPollItem[] items = new ZPollItem[] { ZPollItem.CreateReceiver() };

                // The condition holds while this thread runs, so the loop ends only through a
                // return, an exception or an abort.
                while (Thread.CurrentThread.IsAlive)
                {
                    ZError error;
                    ZMessage[] messages;
                    // Waits at most 100 ms. A timeout comes back as EAGAIN and just loops again.
                    if (ZPollItems.PollIn(sockets, items, out messages, out error, TimeSpan.FromMilliseconds(100)))
                    {
                        if (messages[0] != null)
                        {
                            ZMessage message = messages[0];
                            try
                            {
                                // A throwing handler is logged per message and does not stop the
                                // loop.
                                MessageReceived?.Invoke(this, message);
                            }
                            catch (Exception e)
                            {
                                Logger.Error(Thread.CurrentThread.Name + " run into error when dispatching message:" + e.Message);
                                Logger.Error(e);
                            }
                        }
                    }
                    else
                    {
                        // ETERM means the context is terminating and ends the thread quietly. Any
                        // error other than EAGAIN is thrown, caught below, and ends the thread.
                        if (error.Equals(ZError.ETERM))
                        {
                            com.galretra.api.Logger.AsynLogger.INSTANCE.Info(Thread.CurrentThread.Name + " is Interrupted.");
                            return;
                        }
                        else if (!error.Equals(ZError.EAGAIN))
                        {
                            com.galretra.api.Logger.AsynLogger.INSTANCE.Info(string.Format("{0} got error[{1}] when polling.", Thread.CurrentThread.Name, error));
                            throw new ZException(error);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            readQuited = true;
            com.galretra.api.Logger.AsynLogger.INSTANCE.Info(Thread.CurrentThread.Name + " is exiting.");
        }

        /// <summary>
        /// Runs on ioThread, the only thread that receives from or sends on frontSocket once
        /// started. It shuttles replies inward to outToInSocket and queued requests outward to the
        /// DEALER.
        /// </summary>
        private void Run()
        {
            com.galretra.api.Logger.AsynLogger.INSTANCE.Info(Thread.CurrentThread.Name + " is running.");

            ioQuited = false;

            // Index 0 is the remote DEALER and index 1 is the inproc side, and the messages array
            // follows the same order.
            ZSocket[] sockets = new ZSocket[] { frontSocket, inToOutSocket };
            ZPollItem[] items = new ZPollItem[] { ZPollItem.CreateReceiver(), ZPollItem.CreateReceiver() };

            while (Thread.CurrentThread.IsAlive)
            {
                try
                {
                    ZError error;
                    ZMessage[] messages;
                    // Both sockets are checked in one poll, so a single iteration can forward in
                    // both directions; the timeout is 500 ms.
                    if (ZPollItems.PollIn(sockets, items, out messages, out error, TimeSpan.FromMilliseconds(500)))
                    {
                        if (messages[0] != null)
                        {
                            ZMessage message = messages[0];
                            ZMessage sending = new ZMessage();
                            // Frames are moved one by one into a new message, preserving their
                            // order and count, e.g. a three-frame reply leaves as three frames.
                            while (message.Count > 0)
                            {
                                var frame = message.Pop();
                                sending.Add(frame);
                            }

                            // A failed send ends the thread on ETERM; any other error is thrown
                            // and reaches the ZException catch below.
                            if (!outToInSocket.Send(sending, out error))
                            {
                                if(error.Equals(ZError.ETERM))
                                {
                                    return;
                                }

                                throw new ZException(error);
                            }
                        }

                        if (messages[1] != null)
                        {
                            ZMessage message = messages[1];
                            ZMessage sending = new ZMessage();
                            while (message.Count > 0)
                            {
                                var frame = message.Pop();
                                sending.Add(frame);
                            }

                            if (!frontSocket.Send(sending, out error))
                            {
                                if (error.Equals(ZError.ETERM))
                                {
                                    return;
                                }
                                throw new ZException(error);
                            }
                        }
                    }
                    else
                    {
                        // Any error other than ETERM or EAGAIN also ends the thread, by returning
                        // without an exception.
                        if (error == ZError.ETERM)
                        {
                            com.galretra.api.Logger.AsynLogger.INSTANCE.Info(Thread.CurrentThread.Name + " is Interrupted.");
                            return;
                        }
                        else if (!(error == ZError.EAGAIN))
                        {
                            com.galretra.api.Logger.AsynLogger.INSTANCE.Info(string.Format("{0} got error[{1}] when polling.", Thread.CurrentThread.Name, error));
                            return;
                        }
                    }
                }
                catch (ZException e)
                {
                    Logger.Error(e);
                    break;
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }

            ioQuited = true;
            com.galretra.api.Logger.AsynLogger.INSTANCE.Info(Thread.CurrentThread.Name + " is exiting.");
        }

        /// <summary>
        /// Static and bumped with Interlocked, so names stay distinct across all instances in the
        /// process.
        /// </summary>
        private static int urlCount;

        /// <summary>
        /// Returns a time-based name with a process-wide counter, for example "140509123@48",
        /// so calls within the same millisecond get different names.
        /// </summary>
        private string NextURL()
        {
            int n = Interlocked.Increment(ref urlCount);

            return string.Format("{0:HHmmssfff}@{1}", DateTime.Now, n);
        }

        private static readonly ILog Logger = LogManager.GetLogger("RequestClientSocket");
    }
}
