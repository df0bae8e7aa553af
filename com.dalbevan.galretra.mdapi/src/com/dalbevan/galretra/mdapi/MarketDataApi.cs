/*
 * Connects to a market data server over a ZeroMQ request socket and passes decoded quotations,
 * confirmations and query replies to a registered MarketDataSpi. Outgoing requests are framed as a
 * topic frame, a protobuf PayloadHeader naming the message type, and a protobuf payload. Each
 * incoming message becomes a decode task on a bounded blocking queue in arrival order; the Rx
 * consumer started by Register waits on each task in turn and dispatches by type, so callbacks
 * keep receive order. Subscriptions are reference counted per topic: successful confirmations
 * raise a count, and unsubscribe calls lower it, sending a server request only at zero. Failed
 * unsubscribes restore the count, and a reconnect resends every topic still counted. A background
 * thread pings about every five seconds and logs when no PingPong has arrived for two minutes.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.api;
using com.dalbevan.galretra.api.Socket;
using Google.Protobuf;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ZeroMQ;

namespace com.dalbevan.galretra.mdapi
{
    public class MarketDataApi : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger("MarketDataApi");

        /// <summary>
        /// Set and cleared only by TopicSocket_ConnectionStateChanged. Every public send method
        /// returns false while it is unset, so nothing can be sent between Connect and the socket's
        /// Connected event.
        /// </summary>
        protected bool connected;

        /// <summary>
        /// Applied to the socket only inside Connect, so SetIdentity must be called first; null or
        /// empty leaves the socket's own identity.
        /// </summary>
        protected string identity;
        protected RequestClientSocket topicSocket;
        // base topic url
        protected string topicUrl;

        /// <summary>
        /// Receiver of every decoded callback, set by Register. While it is null the consumer
        /// discards all incoming messages, PingPong and subscription confirmations included.
        /// </summary>
        protected MarketDataSpi spi;
        /// <summary>
        /// Runs CheckConnStatusAndPing; it is replaced on each Connect and interrupted by Dispose.
        /// </summary>
        private Thread _connStatusThread;
        /// <summary>
        /// Holds one decode task per received message, in arrival order. The bound is 1048576
        /// (2^20) tasks; once full, Add in TopicSocket_MessageReceived blocks the receive callback
        /// until the consumer takes one. Messages that arrive before Register wait here until a
        /// consumer starts.
        /// </summary>
        protected readonly BlockingCollection<Task<object>> _tradingTaskQueue = new BlockingCollection<Task<object>>(1048576);

        protected DateTime lastPingTime = DateTime.Now;
        /// <summary>
        /// Time of the last PingPong processed by the consumer. It is written under lock(this) by
        /// OnPingPong and read under the same lock by CheckAndPing on the monitor thread. It starts
        /// at construction, so the two-minute silence check counts from then.
        /// </summary>
        protected DateTime lastRecvPingTime = DateTime.Now;

        /// <summary>
        /// Owns the consumer subscription and the queue once InitializeQueueConsumer has run.
        /// </summary>
        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();
        /// <summary>
        /// Maps each topic to its count of confirmed subscriptions. Entries are created by
        /// IncreaseRef and never removed in this class, and a count of zero means no live
        /// reference. Each SymbolRef is locked while its count is read or changed.
        /// </summary>
        private readonly ConcurrentDictionary<string, SymbolRef> subscribed =
            new ConcurrentDictionary<string, SymbolRef>();
        /// <summary>
        /// Request id of the last resubscription after a reconnect; its confirmation adds no count.
        /// </summary>
        private long reSubRequestId = -1;
        public MarketDataApi()
        {
        }

        public bool IsConnected { get { return this.connected; } }

        /// <summary>
        /// Starts the monitor thread before the socket exists. Its first ping comes about five
        /// seconds later, because the loop measures from its own start time. A repeat call
        /// interrupts the previous monitor, so only one keeps pinging. Both socket events are
        /// attached before Initialize, so a state change raised during initialization still reaches
        /// the handler.
        /// </summary>
        public void Connect(string ip, int port)
        {
            if (_connStatusThread != null)
            {
                _connStatusThread.Interrupt();
                _connStatusThread = null;
            }
            _connStatusThread = new Thread(CheckConnStatusAndPing)
            {
                IsBackground = true,
                Name = "ConnStatusMonitor"
            };
            _connStatusThread.Start();

            this.topicUrl = String.Format("tcp://{0}:{1}", ip, port);
            this.topicSocket = new RequestClientSocket(ContextManager.Manager().Context);

            if (!string.IsNullOrEmpty(this.identity))
            {
                this.topicSocket.SetIdentity(identity);
            }
            this.topicSocket.MessageReceived += this.TopicSocket_MessageReceived;
            this.topicSocket.ConnectionStateChanged += this.TopicSocket_ConnectionStateChanged;
            this.topicSocket.Initialize(topicUrl);
            Logger.Info("Initialize managing frontSocket at [" + this.topicUrl + "].");
        }

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IDisposable reference or a using statement. It disposes the socket if one was created
        /// and interrupts the monitor thread, whose loop then exits.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.topicSocket?.Dispose();
            if (_connStatusThread != null)
            {
                _connStatusThread.Interrupt();
            }
        }

        /// <summary>
        /// Copies the caller's request id, system type and accounts into the protobuf request and
        /// sends it. True means only that the message was handed to the socket. The answer arrives
        /// later through OnQueryMonNetBuyAmountGroupByAccountResponse.
        /// </summary>
        public bool QueryMonNetBuyAmountGroupByAccount(MarketDataLib.TRXQueryMonNetBuyAmountGroupByAccountRequest request)
        {
            if (this.topicSocket == null)
            {
                Logger.Error("Socket is not initialized.");
                return false;
            }

            if (!this.connected)
            {
                Logger.Error("Not connected to market data server.");
                return false;
            }

            if (request.Accounts == null || !request.Accounts.Any())
            {
                Logger.Error("topics is emtpy.");
                return false;
            }
            var query = new QueryMonNetBuyAmountGroupByAccountRequest
            {
                RequestId = request.RequestId,
                SystemType = request.SystemType
            };
            foreach (var account in request.Accounts)
            {
                query.Account.Add(account);
            }

            var message = this.Create(query);
            this.topicSocket.Send(message);
            return true;
        }

        /// <summary>
        /// Sends a QueryRunningLimitQtyGroupByAccountRequest for one symbol and a set of accounts.
        /// The reply is delivered later through OnQueryRunningBuyQtyGroupByAccountResponse.
        /// </summary>
        public bool QueryRunningBuyQtyGroupByAccount(string md_symbol, List<int> accounts, long requestId, SystemType systemType)
        {
            if (this.topicSocket == null)
            {
                Logger.Error("Socket is not initialized.");
                return false;
            }

            if (!this.connected)
            {
                Logger.Error("Not connected to market data server.");
                return false;
            }

            if (accounts == null || accounts.Count <= 0)
            {
                Logger.Error("topics is emtpy.");
                return false;
            }
            if (md_symbol == null || string.IsNullOrEmpty(md_symbol))
            {
                Logger.Error("md_symbol is empty or null.");
                return false;
            }
            var query = new QueryRunningLimitQtyGroupByAccountRequest
            {
                RequestId = requestId,
                MdSymbol = md_symbol,
                SystemType = systemType
            };
            foreach (var account in accounts)
            {
                query.Account.Add(account);
            }

            var message = this.Create(query);
            this.topicSocket.Send(message);
            return true;
        }

        /// <summary>
        /// Stores the receiver and starts a queue consumer. Each call starts one more consumer on
        /// the same queue, and those consumers then compete for tasks.
        /// </summary>
        public void Register(MarketDataSpi spi)
        {
            this.spi = spi;
            InitializeQueueConsumer();
        }

        public void SetIdentity(string identity)
        {
            this.identity = identity;
        }
        /// <summary>
        /// Sends one SubscriptionList for all topics. Counts rise only when a successful
        /// SubscriptionResponseList comes back, so a topic confirmed twice needs two unsubscribes
        /// before the server is told.
        /// </summary>
        public bool Subscribe(List<string> topics, long requestId)
        {
            if (this.topicSocket == null)
            {
                Logger.Error("Socket is not initialized.");
                return false;
            }

            if (!this.connected)
            {
                Logger.Error("Not connected to market data server.");
                return false;
            }

            if (topics == null || topics.Count <= 0)
            {
                Logger.Error("topics is emtpy.");
                return false;
            }

            return this.InternalSub(topics, requestId);
        }

        /// <summary>
        /// Despite its name, this sends a QueryMonLimitOrderQtyRatioRequest for the accounts.
        /// Replies go to OnQueryMonBuyOrderQtyRatioResponse, and no topic count is kept.
        /// </summary>
        public bool Subscribe(List<int> accounts, long requestId, SystemType systemType)
        {
            if (this.topicSocket == null)
            {
                Logger.Error("Socket is not initialized.");
                return false;
            }

            if (!this.connected)
            {
                Logger.Error("Not connected to market data server.");
                return false;
            }

            if (accounts == null || accounts.Count <= 0)
            {
                Logger.Error("accounts is emtpy.");
                return false;
            }

            return this.InternalSub(accounts, requestId, systemType);
        }

        /// <summary>
        /// The topic is not checked for null or empty here and is passed to InternalSub as given.
        /// </summary>
        public bool Subscribe(string topic, long requestId)
        {
            if (this.topicSocket == null)
            {
                Logger.Error("Socket is not initialized.");
                return false;
            }

            if (!this.connected)
            {
                Logger.Error("Not connected to market data server.");
                return false;
            }

            return this.InternalSub(topic, requestId);
        }

        /// <summary>
        /// Lowers the local count before any server reply and sends an UnSubscription only when the
        /// count reaches zero. Example: a topic confirmed twice has count 2; the first call leaves
        /// 1 and returns true without sending, and the second leaves 0 and sends. An unknown topic
        /// returns false and sends nothing. A rejected reply raises the count back in
        /// OnUnSubscription.
        /// </summary>
        public bool UnSubscribe(string topic, long requestId)
        {
            if (this.topicSocket == null)
            {
                Logger.Error("Socket is not initialized.");
                return false;
            }

            if (!this.connected)
            {
                Logger.Error("Not connected to market data server.");
                return false;
            }

            if (subscribed.ContainsKey(topic))
            {
                SymbolRef symbolRef = subscribed[topic];
                lock (symbolRef)
                {
                    // The guard keeps the count from going below zero when calls outnumber
                    // confirmations. A count already at zero still falls through and sends another
                    // request.
                    if (symbolRef.RefCount > 0)
                    {
                        symbolRef.RefCount--;
                    }
                    if (symbolRef.RefCount > 0)
                    {
                        return true;
                    }
                }
            }
            else
            {
                return false;
            }

            var unSubscription = new UnSubscription
            {
                RequestId = requestId,
                Topic = topic
            };

            var message = this.Create(unSubscription);
            this.topicSocket.Send(message);
            return true;
        }

        /// <summary>
        /// Applies the same per-topic counting and sends one UnSubscriptionList holding only topics
        /// whose count reached zero. Topics never confirmed are skipped without a log. If none
        /// reached zero, the call returns true without sending.
        /// </summary>
        public bool UnSubscribe(List<string> topics, long requestId)
        {
            if (this.topicSocket == null)
            {
                Logger.Error("Socket is not initialized.");
                return false;
            }

            if (!this.connected)
            {
                Logger.Error("Not connected to market data server.");
                return false;
            }

            if (topics == null || topics.Count <= 0)
            {
                Logger.Error("topics is emtpy.");
                return false;
            }

            List<string> needUnSub = new List<string>();
            foreach (var t in topics)
            {
                if (subscribed.ContainsKey(t))
                {
                    SymbolRef symbolRef = subscribed[t];
                    lock (symbolRef)
                    {
                        if (symbolRef.RefCount > 0)
                        {
                            symbolRef.RefCount--;
                        }
                        if (symbolRef.RefCount <= 0)
                        {
                            // Symbol equals the dictionary key, because IncreaseRef creates each
                            // entry from the same topic string.
                            needUnSub.Add(symbolRef.Symbol);
                        }
                    }
                }
            }

            if (needUnSub.Count <= 0)
            {
                return true;
            }

            var unSubscription = new UnSubscriptionList
            {
                RequestId = requestId
            };
            foreach (var topic in needUnSub)
            {
                unSubscription.Topics.Add(topic);
            }
            var message = this.Create(unSubscription);
            this.topicSocket.Send(message);
            return true;
        }

        /// <summary>
        /// Sends a wildcard "*" unsubscription and leaves every count in subscribed as it was. A
        /// later ReSubAll therefore still resends topics whose counts are above zero.
        /// </summary>
        public bool UnSubscribeAll()
        {
            if (this.topicSocket == null)
            {
                Logger.Error("Socket is not initialized.");
                return false;
            }

            if (!this.connected)
            {
                Logger.Error("Not connected to market data server.");
                return false;
            }

            var unSubscription = new UnSubscription
            {
                RequestId = long.Parse(DateTime.Now.ToString("HHmmssffff")),
                Topic = "*"
            };

            var message = this.Create(unSubscription);
            this.topicSocket.Send(message);
            return true;
        }

        protected void InitializeQueueConsumer()
        {
            // Wraps the blocking enumerable in an observable on the task pool. One pool thread
            // enumerates, blocking while the queue is empty, and Rx hands each task to the handler
            // one after another. Decoding runs in parallel, but because tasks are queued in
            // arrival order and the handler waits on each result, dispatch stays in receive order.
            var disposable = _tradingTaskQueue.GetConsumingEnumerable()
                .ToObservable(TaskPoolScheduler.Default)
                .Subscribe(task =>
                {
                    try
                    {
                        // Blocks until this message's decode finishes. Convert(ZMessage) catches
                        // its own exceptions and returns null, so a bad frame shows up as the null
                        // case below.
                        object message = task.Result;
                        if (message == null)
                        {
                            Logger.Debug("Null msg received from Trading response.");
                            return;
                        }
                        if (spi != null)
                        {
                            // Decode can return any type found in the proto namespace. A
                            // non-protobuf object is logged here, while a protobuf type that none
                            // of the branches below match is dropped without a log.
                            if (!(message is IMessage))
                            {
                                Logger.Warn(string.Format("Unexpected message type[{0}] received from Trading response.", message.GetType()));
                                return;
                            }
                            if (message is Quotation)
                            {
                                // Each quotation type is converted to the API's model first; the
                                // list messages are converted to lists in the same order.
                                spi?.OnMarketData(Convert((Quotation)message));
                            }
                            else if (message is QuotationList)
                            {
                                spi?.OnMarketData(Convert((QuotationList)message));
                            }
                            else if (message is ETFArbQuotation)
                            {
                                spi?.OnMarketData(Convert((ETFArbQuotation)message));
                            }
                            else if (message is ETFArbQuotationList)
                            {
                                spi?.OnMarketData(Convert((ETFArbQuotationList)message));
                            }
                            else if (message is PingPong)
                            {
                                this.OnPingPong();
                            }
                            else if (message is SubscriptionResponse)
                            {
                                this.OnSubscription((SubscriptionResponse)message);
                            }
                            else if (message is UnSubscriptionResponse)
                            {
                                this.OnUnSubscription((UnSubscriptionResponse)message);
                            }
                            else if (message is SubscriptionResponseList)
                            {
                                this.OnSubscription((SubscriptionResponseList)message);
                            }
                            else if (message is UnSubscriptionResponseList)
                            {
                                this.OnUnSubscription((UnSubscriptionResponseList)message);
                            }
                            else if (message is QueryMonLimitOrderQtyRatioResponse)
                            {
                                this.OnQueryMonBuyOrderQtyRatioResponse((QueryMonLimitOrderQtyRatioResponse)message);
                            }
                            else if (message is QueryRunningLimitQtyGroupByAccountResponse)
                            {
                                this.OnQueryRunningBuyQtyGroupByAccountResponse((QueryRunningLimitQtyGroupByAccountResponse)message);
                            }
                            else if (message is QueryMonNetBuyAmountGroupByAccountResponse)
                            {
                                this.OnQueryMonNetBuyAmountGroupByAccountResponse((QueryMonNetBuyAmountGroupByAccountResponse)message);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Keeps the exception inside the handler, so the consumer goes on to the
                        // next task.
                        Logger.Error(ex);
                    }
                });
            // Adding both here lets disposing the composite end the consumer and release the queue
            // together.
            _compositeDisposable.Add(disposable);
            _compositeDisposable.Add(_tradingTaskQueue);
        }

        /// <summary>
        /// Sends the topics as given, duplicates included. Public callers check the socket and
        /// connection first; ReSubAll calls this straight from the Connected handler.
        /// </summary>
        protected bool InternalSub(List<string> topics, long requestId)
        {
            var subscription = new SubscriptionList
            {
                RequestId = requestId
            };
            foreach (var topic in topics)
            {
                subscription.Topics.Add(topic);
            }

            var message = this.Create(subscription);
            this.topicSocket.Send(message);
            return true;
        }

        /// <summary>
        /// Builds the account ratio query used by Subscribe(List&lt;int&gt;, ...), sends it, and
        /// returns true once sent.
        /// </summary>
        protected bool InternalSub(List<int> accounts, long requestId, SystemType systemType)
        {
            var subscription = new QueryMonLimitOrderQtyRatioRequest
            {
                RequestId = requestId,
                SystemType = systemType
            };
            foreach (var account in accounts)
            {
                subscription.Account.Add(account);
            }

            var message = this.Create(subscription);
            this.topicSocket.Send(message);
            return true;
        }

        protected bool InternalSub(string topic, long requestId)
        {
            var subscription = new Subscription
            {
                RequestId = requestId,
                Topic = topic
            };

            var message = this.Create(subscription);
            this.topicSocket.Send(message);
            return true;
        }

        /// <summary>
        /// Only records the receive time. Pings are sent by the monitor thread on its own schedule,
        /// not in reply to this message.
        /// </summary>
        protected void OnPingPong()
        {
            Logger.Info("PingIn......");
            lock (this)
            {
                this.lastRecvPingTime = DateTime.Now;
            }
        }

        /// <summary>
        /// A successful confirmation adds one reference, creating the entry on first confirmation,
        /// while a failure only forwards the result. reSubRequestId is not checked here; ReSubAll
        /// only sends list requests.
        /// </summary>
        protected void OnSubscription(SubscriptionResponse response)
        {
            Logger.Info(string.Format("SubedReply:{0}", response));
            if (response.IsSuccess)
            {
                string topic = response.Topic;
                this.IncreaseRef(topic);
            }
            spi?.OnSubscribeResponse(response.RequestId, response.IsSuccess, new List<string>() { response.Topic });
        }
        /// <summary>
        /// Skipping the id of the last ReSubAll keeps a reconnect from doubling counts. A topic at
        /// 2 is resent after reconnect and stays at 2 when the confirmation arrives. Any other list
        /// confirmation that carries the same id is skipped as well.
        /// </summary>
        protected void OnSubscription(SubscriptionResponseList response)
        {
            Logger.Info(string.Format("SubedReply:{0}", response));
            if (response.IsSuccess && response.RequestId != this.reSubRequestId)
            {
                foreach (var topic in response.Topics)
                {
                    this.IncreaseRef(topic);
                }
            }

            spi?.OnSubscribeResponse(response.RequestId, response.IsSuccess, response.Topics.ToList());
        }

        /// <summary>
        /// UnSubscribe lowered the count before sending, so a failed reply puts the reference back.
        /// Without the "*" check, a rejected wildcard would create a "*" entry with count 1, which
        /// ReSubAll would then resend.
        /// </summary>
        protected void OnUnSubscription(UnSubscriptionResponse response)
        {
            Logger.Info(string.Format("UnSubedReply:{0}", response));
            if (!response.IsSuccess)
            {
                if (!("*").Equals(response.Topic))
                {
                    this.IncreaseRef(response.Topic);
                }
            }

            spi?.OnUnSubscribeResponse(response.RequestId, response.IsSuccess, new List<string>() { response.Topic });
        }

        /// <summary>
        /// Restores one reference for each topic in a rejected list, reversing the decrements that
        /// UnSubscribe(List&lt;string&gt;, ...) made before sending.
        /// </summary>
        protected void OnUnSubscription(UnSubscriptionResponseList response)
        {
            Logger.Info(string.Format("UnSubedReply:{0}", response));
            if (!response.IsSuccess)
            {
                if (!"*".Equals(response.Topics))
                {
                    foreach (var topic in response.Topics)
                    {
                        this.IncreaseRef(topic);
                    }
                }
            }

            spi?.OnUnSubscribeResponse(response.RequestId, response.IsSuccess, response.Topics.ToList());
        }

        /// <summary>
        /// Called on each reconnect to restore every topic that still has a live reference, sent as
        /// one list request. The counts are kept, and the confirmation of this request does not
        /// raise them again.
        /// </summary>
        protected void ReSubAll()
        {
            List<string> subs = new List<string>();
            foreach (var symbolRef in subscribed.Values)
            {
                // Each count is read under its own lock, so a value changed at the same time by an
                // unsubscribe call is never half-updated.
                lock (symbolRef)
                {
                    if (symbolRef.RefCount > 0)
                    {
                        subs.Add(symbolRef.Symbol);
                    }
                }
            }
            // Same HHmmssffff scheme as UnSubscribeAll. For example, 09:15:00.0500 gives
            // "0915000500", which parses to 915000500 because the leading zero is lost.
            long requestId = long.Parse(DateTime.Now.ToString("HHmmssffff"));
            // When no topic is counted, nothing is sent and reSubRequestId keeps its earlier
            // value.
            if (subs.Count > 0)
            {
                this.reSubRequestId = requestId;
                InternalSub(subs, requestId);
            }
        }

        /// <summary>
        /// Expects three frames: a leading topic frame that is not read, a PayloadHeader, and the
        /// payload. MsgName is joined to the proto namespace and resolved with Type.GetType. A name
        /// without an assembly resolves only within the calling assembly and the core library. The
        /// static Parser is then read, and the first public method named ParseFrom is invoked with
        /// the payload bytes. If no ParseFrom is found, it returns true with a null message.
        /// Exceptions propagate to Convert(ZMessage).
        /// </summary>
        private static bool Decode(ZMessage msg, out object message)
        {
            if (msg.Count < 3)
            {
                Logger.Error("Invalid message.");
                message = null;
                return false;
            }

            ZFrame headerFrame = msg[1];
            var contentFrame = msg[2];
            var header = PayloadHeader.Parser.ParseFrom(headerFrame.Read());
            var type = Type.GetType("com.cytatix.jalratra.common.netcomm.proto." + header.MsgName);
            if (type != null)
            {
                // A resolved type without a Parser property throws here, and Convert(ZMessage)
                // logs that and returns null.
                var parser = type.GetProperty("Parser").GetValue(null);
                if (parser != null)
                {
                    MethodInfo[] methodInfos = parser.GetType().GetMethods();
                    message = methodInfos.FirstOrDefault(i => i.Name == "ParseFrom")?.Invoke(parser, new object[] { contentFrame.Read() });
                    return true;
                }
            }
            // Reached when the type lookup or its parser yields null. PingPong is then parsed
            // directly, and any other name fails.
            if ("PingPong".Equals(header.MsgName))
            {
                message = PingPong.Parser.ParseFrom(contentFrame.Read());
                return true;
            }
            message = null;
            return false;
        }

        /// <summary>
        /// Sends a PingPong under a "ping" topic frame, using the same header and frame layout as
        /// Create. It then measures the time since the last PingPong arrived. Two minutes or more
        /// only produces a log line: connected is not changed and no reconnect is attempted.
        /// </summary>
        private void CheckAndPing()
        {
            PingPong pingPong = new PingPong()
            {
                Text = " "
            };
            PayloadHeader header = new PayloadHeader()
            {
                HasRouterInfo = false,
                MsgName = "PingPong",
                PayloadType = PayloadType.Proto
            };
            var message = new ZMessage();
            var topicFrame = new ZFrame("ping");
            var headerFrame = new ZFrame(header.ToByteArray());
            var contentFrame = new ZFrame(pingPong.ToByteArray());
            message.Add(topicFrame);
            message.Add(headerFrame);
            message.Add(contentFrame);
            // If Send throws, the silence check below is skipped and the monitor loop logs the
            // error.
            this.topicSocket.Send(message);

            try
            {
                DateTime lastTime;
                lock (this)
                {
                    lastTime = lastRecvPingTime;
                }
                TimeSpan sinceLastPing = DateTime.Now.Subtract(lastTime);
                if (sinceLastPing.TotalMinutes >= 2)
                {
                    Logger.Info("It seems disconnected.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Wakes every second and pings once five or more seconds have passed since the last ping,
        /// so pings come a little over five seconds apart. The while condition stays true for the
        /// running thread. The loop ends when Interrupt raises ThreadInterruptedException from
        /// Sleep, which is handled by the break below.
        /// </summary>
        private void CheckConnStatusAndPing()
        {
            DateTime lastTime = DateTime.Now;
            int sleepInMs = 1000;

            Logger.Info(Thread.CurrentThread.Name + " is running for conn status.");

            while (Thread.CurrentThread.IsAlive)
            {
                try
                {
                    Thread.Sleep(sleepInMs);
                    var diff = DateTime.Now.Subtract(lastTime);
                    if (diff.TotalSeconds >= 5)
                    {
                        lastTime = DateTime.Now;
                        Logger.Info("Prepare ping servers=========================================>>>>");
                        try
                        {
                            // The inner catch logs a failed ping and keeps the schedule running;
                            // lastTime has already moved, so the next try is again five seconds
                            // later.
                            CheckAndPing();
                        }catch(Exception e)
                        {
                            Logger.Error(e);
                        }
                    }
                }
                catch (ThreadInterruptedException)
                {
                    Logger.Error(Thread.CurrentThread.Name + " is interrupted, quitting.");
                    break;
                }
                catch (ThreadAbortException)
                {
                    Logger.Error(Thread.CurrentThread.Name + " is interrupted, quitting.");
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }

            Logger.Info(Thread.CurrentThread.Name + " is quitting for conn status.");
        }

        /// <summary>
        /// Copies each field one to one, including ten levels of ask and bid prices and sizes.
        /// SettlePrice is read from SetttlePrice.
        /// </summary>
        private MarketData Convert(Quotation q)
        {
            MarketData marketData = new MarketData()
            {
                Symbol = q.Symbol,
                Name = q.Name,
                Market = q.Market,
                Source = q.Source,
                Suspended = q.Suspended,
                Status = q.Status,
                Category = q.Category,
                Iopv = q.Iopv,
                PreClose = q.PreClose,
                LastPrice = q.LastPrice,
                OpenPrice = q.OpenPrice,
                ClosePrice = q.ClosePrice,
                HighestPrice = q.HighestPrice,
                LowestPrice = q.LowestPrice,
                TradedVlume = q.TradedVlume,
                Turnover = q.Turnover,
                UpperLimitPrice = q.UpperLimitPrice,
                LowerLimitPrice = q.LowerLimitPrice,
                AskPrice1 = q.AskPrice1,
                AskPrice2 = q.AskPrice2,
                AskPrice3 = q.AskPrice3,
                AskPrice4 = q.AskPrice4,
                AskPrice5 = q.AskPrice5,
                AskPrice6 = q.AskPrice6,
                AskPrice7 = q.AskPrice7,
                AskPrice8 = q.AskPrice8,
                AskPrice9 = q.AskPrice9,
                AskPrice10 = q.AskPrice10,
                BidPrice1 = q.BidPrice1,
                BidPrice2 = q.BidPrice2,
                BidPrice3 = q.BidPrice3,
                BidPrice4 = q.BidPrice4,
                BidPrice5 = q.BidPrice5,
                BidPrice6 = q.BidPrice6,
                BidPrice7 = q.BidPrice7,
                BidPrice8 = q.BidPrice8,
                BidPrice9 = q.BidPrice9,
                BidPrice10 = q.BidPrice10,
                AskSize1 = q.AskSize1,
                AskSize2 = q.AskSize2,
                AskSize3 = q.AskSize3,
                AskSize4 = q.AskSize4,
                AskSize5 = q.AskSize5,
                AskSize6 = q.AskSize6,
                AskSize7 = q.AskSize7,
                AskSize8 = q.AskSize8,
                AskSize9 = q.AskSize9,
                AskSize10 = q.AskSize10,
                BidSize1 = q.BidSize1,
                BidSize2 = q.BidSize2,
                BidSize3 = q.BidSize3,
                BidSize4 = q.BidSize4,
                BidSize5 = q.BidSize5,
                BidSize6 = q.BidSize6,
                BidSize7 = q.BidSize7,
                BidSize8 = q.BidSize8,
                BidSize9 = q.BidSize9,
                BidSize10 = q.BidSize10,
                PreSettlePrice = q.PreSettlePrice,
                SettlePrice = q.SetttlePrice,
                OpenInterest = q.OpenInterest,
                RecvTime = q.RecvTime,
                SendTime = q.SendTime,
                Time = q.Time,
                SecurityType = q.SecurityType,
                ExchangeStatus = q.ExchangeStatus
            };
            return marketData;
        }

        /// <summary>
        /// Keeps the input order, and an empty list gives an empty list.
        /// </summary>
        private List<MarketData> Convert(QuotationList list)
        {
            List<MarketData> ret = new List<MarketData>();
            foreach (var q in list.Quotations)
            {
                ret.Add(Convert(q));
            }

            return ret;
        }


        /// <summary>
        /// Copies the ETF arbitrage fields one to one. EstimatedBuyEtf and EstimatedSellEtf map to
        /// the properties spelled with ETF.
        /// </summary>
        private ETFArbMarketData Convert(ETFArbQuotation q)
        {
            ETFArbMarketData marketData = new ETFArbMarketData()
            {
                Symbol = q.Symbol,
                Market = q.Market,
                Discount = q.Discount,
                Premium = q.Premium,
                EstimatedBuyETF = q.EstimatedBuyEtf,
                EstimatedSellETF = q.EstimatedSellEtf,
                Dopv = q.Dopv
            };
            return marketData;
        }

        private List<ETFArbMarketData> Convert(ETFArbQuotationList list)
        {
            List<ETFArbMarketData> ret = new List<ETFArbMarketData>();
            foreach (var q in list.Quotations)
            {
                ret.Add(Convert(q));
            }

            return ret;
        }

        /// <summary>
        /// Wraps Decode so that a failed decode or any exception yields null with a log line. The
        /// consumer treats null as a message to skip.
        /// </summary>
        private object Convert(ZMessage message)
        {
            try
            {
                object ret;
                bool succeeded = Decode(message, out ret);
                if (!succeeded)
                {
                    Logger.Error(string.Format("[IN].failed:[{0}]", message));
                    return null;
                }
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Runs Convert on the thread pool, so the receive callback only enqueues a task and
        /// returns. The task never faults, because Convert catches everything.
        /// </summary>
        private async Task<object> ConvertAsync(ZMessage message)
        {
            return await Task.Factory.StartNew(() =>
            {
                return Convert(message);
            });
        }
        /// <summary>
        /// Frames an outgoing request as three frames: the topic "md", a PayloadHeader whose
        /// MsgName is the CLR type name of T, and the serialized payload. This is the same frame
        /// order that Decode reads on receipt.
        /// </summary>
        private ZMessage Create<T>(T request) where T : IMessage
        {
            PayloadHeader header = new PayloadHeader()
            {
                HasRouterInfo = false,
                MsgName = typeof(T).Name,
                PayloadType = PayloadType.Proto
            };
            var message = new ZMessage();
            var topicFrame = new ZFrame("md");
            var headerFrame = new ZFrame(header.ToByteArray());
            var contentFrame = new ZFrame(request.ToByteArray());
            message.Add(topicFrame);
            message.Add(headerFrame);
            message.Add(contentFrame);
            return message;
        }

        /// <summary>
        /// Lowers a known topic's count by one with no floor at zero; unknown topics are ignored.
        /// </summary>
        private void DecreaseRef(string topic)
        {
            if (subscribed.ContainsKey(topic))
            {
                SymbolRef symbolRef = subscribed[topic];
                lock (symbolRef)
                {
                    symbolRef.RefCount--;
                }
            }
        }

        /// <summary>
        /// Adds one reference and creates the entry at 1 on first use. If another thread adds the
        /// topic between the check and TryAdd, TryAdd fails and the winner's entry is incremented
        /// instead, so both references are counted. Entries are never removed, so the indexer after
        /// ContainsKey finds the key.
        /// </summary>
        private void IncreaseRef(string topic)
        {
            if (subscribed.ContainsKey(topic))
            {
                SymbolRef symbolRef = subscribed[topic];
                lock (symbolRef)
                {
                    symbolRef.RefCount++;
                }
            }
            else
            {
                SymbolRef newRef = new SymbolRef()
                {
                    Symbol = topic,
                    RefCount = 1
                };
                if (!subscribed.TryAdd(topic, newRef))
                {
                    if (subscribed.ContainsKey(topic))
                    {
                        newRef = subscribed[topic];
                        lock (newRef)
                        {
                            newRef.RefCount++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the ratio response into QueryMonLimitOrderQtyRatioResponseModel. Each ratio's
        /// LimitSize1 becomes BidSize1, and the response's SystemType is copied into every ratio
        /// entry. If converting MinOrderTime throws, the consumer logs it and this callback is
        /// skipped.
        /// </summary>
        private void OnQueryMonBuyOrderQtyRatioResponse(QueryMonLimitOrderQtyRatioResponse response)
        {
            Logger.Info(string.Format("SubedReply:{0}", response));

            MarketDataLib.QueryMonLimitOrderQtyRatioResponseModel model = new MarketDataLib.QueryMonLimitOrderQtyRatioResponseModel()
            {
                Accounts = response.Account.ToList(),
                IsSuccess = response.IsSuccess,
                SystemType = response.SystemType,
                Ratios = response.Ratios.ToList().ConvertAll<MarketDataLib.MonRunningLimitOrderQtyRatioModel>(ratio => new MarketDataLib.MonRunningLimitOrderQtyRatioModel()
                {
                    MdSymbol = ratio.MdSymbol,
                    SumRunningLimitOrderQty = ratio.SumRunningLimitOrderQty,
                    SumRunningLimitUnfilledQty = ratio.SumRunningLimitUnfilledQty,
                    BidSize1 = ratio.LimitSize1,
                    SumRunningLimitOrderQtyRatio = ratio.SumRunningLimitOrderQtyRatio,
                    SumRunningLimitUnfilledQtyRatio = ratio.SumRunningLimitUnfilledQtyRatio,
                    MinOrderTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(ratio.MinOrderTime),
                    LimitType = ratio.LimitType,
                    SystemType = response.SystemType
                }),
                RequestId = response.RequestId,
                Text = response.Text
            };
            spi?.OnQueryMonLimitOrderQtyRatioResponse(model);
        }

        private void OnQueryMonNetBuyAmountGroupByAccountResponse(QueryMonNetBuyAmountGroupByAccountResponse response)
        {
            Logger.Info(string.Format("OnQueryMonNetBuyAmountGroupByAccountResponse:{0}", response));
            // The protobuf response is passed whole to the library type's constructor and then
            // forwarded.
            MarketDataLib.TRXQueryMonNetBuyAmountGroupByAccountResponse trxResponse = new MarketDataLib.TRXQueryMonNetBuyAmountGroupByAccountResponse(response);
            spi?.OnQueryMonNetBuyAmountGroupByAccountResponse(trxResponse);
        }

        private void OnQueryRunningBuyQtyGroupByAccountResponse(QueryRunningLimitQtyGroupByAccountResponse response)
        {
            Logger.Info(string.Format("OnQueryRunningBuyQtyGroupByAccountResponse:{0}", response));
            MarketDataLib.QueryRunningLimitQtyGroupByAccountModel model = new MarketDataLib.QueryRunningLimitQtyGroupByAccountModel(response);
            spi?.OnQueryRunningLimitQtyGroupByAccountResponse(model);
        }

        /// <summary>
        /// States other than Connected and Disconnected are ignored. The flag is set before
        /// anything else, so send calls made from spi.OnConnected pass their connected check.
        /// ReSubAll's request goes out before that callback.
        /// </summary>
        private void TopicSocket_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            if (e.NewState == ConnectionState.Connected)
            {
                this.connected = true;
                ReSubAll();
                //Notify
                spi?.OnConnected();
                Logger.Info("connected");
            }
            else if (e.NewState == ConnectionState.Disconnected)
            {
                this.connected = false;
                // Counts in subscribed are kept across a disconnect, so ReSubAll can restore them
                // on the next Connected.
                spi?.OnDisconnected("");
                Logger.Error("disconnected");
            }
        }


        private void TopicSocket_MessageReceived(object sender, ZMessage e)
        {
            // Enqueues the decode task itself rather than its result, which keeps dispatch in
            // arrival order even when later messages decode first.
            this._tradingTaskQueue.Add(ConvertAsync(e));
        }
    }
}
