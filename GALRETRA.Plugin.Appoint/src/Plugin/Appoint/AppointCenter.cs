/*
 * Keeps one client connection to the appointment platform and wraps each message in an envelope
 * whose Type field holds the protobuf class name. Outgoing calls stamp the envelope with a request
 * id, the client id and the login token. Fire-and-forget calls return at once, while Request<T>
 * parks a wait item in responseDicts under its id and blocks until the read handler signals it.
 * Each incoming envelope is decoded through descriptors, completes any request waiting on its id,
 * and then goes to its callbacks entry on the thread pool to update the data store. Each new
 * channel sends a login, and later requests carry the token it returns.
 */
using DotNetty.ProCli;
using DotNetty.Transport.Channels;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using GALRETRA.APPOINT.Proto;
using GALRETRA.Plugin.Appoint.Signature;
using GALRETRA.Plugin.Appoint.Utils;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using AppLog = GALRETRA.UI.Utility.AppLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace GALRETRA.Plugin.Appoint
{
    public class AppointCenter: NettyClient
    {
        /// <summary>
        /// Maps an incoming envelope's Type string to the descriptor that decodes its Content; a
        /// type missing here makes the read handler log an error and drop the response.
        /// </summary>
        private readonly Dictionary<string, MessageDescriptor> descriptors = new Dictionary<string, MessageDescriptor>();
        /// <summary>
        /// Maps the same Type strings to handlers that turn a response into store updates; filled
        /// once in the constructor and only read afterwards.
        /// </summary>
        private readonly Dictionary<string, Action<ResponseItem>> callbacks = new Dictionary<string, Action<ResponseItem>>();

        /// <summary>
        /// Created on first use of the type; the constructor is private, so all code shares this
        /// one connection, token and pending-request table.
        /// </summary>
        public static AppointCenter Instance { get; } = new AppointCenter(ResponseItem.Parser);
        /// <summary>
        /// Zero until a successful LoginResponse arrives, and reset to zero on each new channel and
        /// on a failed login.
        /// </summary>
        public int Token { get; private set; }
        public string ClientID { get; set; }
        public event Action OnSynchronizeDataEnd;
        public event Action OnLoginResponsed;
        public event Action OnClear;

        public const int MainCount = 10000;
        public const int OtherCount = 1000;

        /// <summary>
        /// Fills both lookup tables before hooking Read, so a reply that arrives as soon as the
        /// channel opens already finds its decoder and handler.
        /// </summary>
        private AppointCenter(MessageParser packageParser) : base(packageParser, new Utils.AppointLogger())
        {
            InitDescriptors();
            InitCallback();

            Read += AppointManager_Read;
            HeartBeatMessage = new HeartBeat();

            // Runs when the base class reports a channel; a null channel is ignored, otherwise the
            // token is cleared and a login is sent at once, so every reconnect logs in again.
            OnChannel = (x) =>
            {
                if (x == null)
                {
                    return;
                }

                Token = 0;
                AppLog.AppointLogger.Info($"LoginRequest channel:{Channel}");
                var account = UIClient.Instance.ClientUserInfo.LoginWebSetting;
                var address = $"{account.IP}:{account.Port}";
                // The password is an HMAC over the client id, a fixed text and the local date, so
                // it changes each day: for client id 42 the hashed text is 42user@SHA256 followed
                // by the eight-digit yyyyMMdd date.
                var secret = SHA256($"{ClientID}user@SHA256{DateTime.Now:yyyyMMdd}");
                Request(new LoginRequest
                {
                    ClientID = ClientID,
                    Password = secret,
                    LoginType = LoginType.User,
                    Address = address
                });
            };

            // The OnChannel handler reads ClientID only when a channel arrives, so the value set
            // here, or later through the setter, is the one that gets sent.
            ClientID = UIClient.Instance.ClientID.ToString();
        }

        /// <summary>
        /// Looks up the account by desk code and then its product by ProductID in the data store,
        /// and throws before sending if either is missing; it then blocks for up to MainCount ms.
        /// </summary>
        public SignatureResponse Signature(string accountId)
        {
            var accounts = DataCoach.Instance.GetData<CsrAccount>().ToArray();
            if (accounts.IsNullOrEmpty())
            {
                throw new Exception("没有融资融券账号");
            }

            var account = accounts.FirstOrDefault(x => x.AccountDeskCode == accountId);
            if (account == null)
            {
                throw new Exception("没有融资融券账号:" + accountId);
            }

            var products = DataCoach.Instance.GetData<CsrProduct>().ToArray();
            if (products.IsNullOrEmpty())
            {
                throw new Exception("没有产品信息");
            }

            var product = products.FirstOrDefault(x => x.ProductID == account.ProductID);
            if (product == null)
            {
                throw new Exception("没有融资融券账号");
            }

            var request = new SignatureRequest
            {
                ClientID = ClientID,
                AccountID = account.AccountDeskCode,
                ProductName = product.FullName
            };
            return Request<SignatureResponse>(request, MainCount);
        }

        /// <summary>
        /// Despite its name this computes an HMAC-SHA256 keyed with the UTF-8 bytes of signKey and
        /// returns the 32-byte tag as Base64, which is always 44 characters ending in one '='.
        /// </summary>
        public static string SHA256(string secret, string signKey = "<SIGN_KEY>")
        {
            String sign;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(signKey)))
            {
                sign = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(secret)));
            }
            return sign;
        }

        /// <summary>
        /// Starts Connection without awaiting it, so the caller returns before the socket is open
        /// and any failure shows up only in the log.
        /// </summary>
        public void Start()
        {
            AppLog.AppointLogger.Info($"ChannelStatus={ChannelStatus}");
            if (ChannelStatus == ChannelState.Connected)
            {
                return;
            }

            _ = Connection();
        }

        /// <summary>
        /// The Asyn* methods are fire-and-forget: results reach the store only through the callback
        /// registered for the response type.
        /// </summary>
        public void AsynQueryBasketOrder()
        {
            Request(new QueryBasketOrderRequest());
        }

        public void AsynQueryBasket()
        {
            Request(new QueryBasketRequest());
        }

        public void AsynQueryAppoint()
        {
            Request(new QueryAppointRequest
            {
                APType = APType.All
            });
        }

        public void AsynQuerySelf()
        {
            Request(new QuerySelfStockRequest());
        }

        public void AsynQueryOrder()
        {
            Request(new QueryOrderRequest());
        }

        /// <summary>
        /// Sends nothing itself; it passes each margin account's desk code to
        /// SignatureCenter.GetContractID, and returns quietly when the store holds no accounts.
        /// </summary>
        public void AsynQuerySignature()
        {
            var account = DataCoach.Instance.GetData<CsrAccount>().ToArray();
            if (account.IsNullOrEmpty())
            {
                return;
            }

            account = account.Where(x => x.AccountType == AccountType.Margin).ToArray();
            foreach (var item in account)
            {
                SignatureCenter.GetContractID(item.AccountDeskCode);
            }
        }

        public void AsynQueryExPeriod()
        {
            var request = new QueryExPeriodRequest
            {
                ClientID = ClientID
            };
            Instance.Request(request);
        }

        /// <summary>
        /// The blocking queries wait up to 6000 ms. The read handler still runs the type's
        /// callback, so each one also refreshes the store besides returning the response.
        /// </summary>
        public BasketOrderResponse QueryBasketOrder()
        {
            return Request<BasketOrderResponse>(new QueryBasketOrderRequest(), 6000);
        }

        public QueryBasketResponse QueryBasket()
        {
            return Request<QueryBasketResponse>(new QueryBasketRequest(), 6000);
        }

        /// <summary>
        /// Runs the two queries one after the other and discards both results, relying on the
        /// callbacks; it can block for about 12 seconds, and an exception from the first skips the
        /// second.
        /// </summary>
        public void QueryAppointAndSelf()
        {
            QueryAppoint();
            QuerySelf();
        }

        public QueryAppointResponse QueryAppoint()
        {
            return Request<QueryAppointResponse>(new QueryAppointRequest
            {
                APType = APType.All
            }, 6000);
        }

        public QuerySelfStockResponse QuerySelf()
        {
            return Request<QuerySelfStockResponse>(new QuerySelfStockRequest(), 6000);
        }

        public OrderResponse QueryOrder()
        {
            return Request<OrderResponse>(new QueryOrderRequest(), 6000);
        }

        public ExPeriodResponse QueryExPeriod()
        {
            var request = new QueryExPeriodRequest
            {
                ClientID = ClientID
            };
            return Request<ExPeriodResponse>(request, 6000);
        }

        /// <summary>
        /// Nothing waits for a reply, and errors are logged, not thrown. While Disconnected the
        /// message is dropped, not queued, and a reconnect is started instead.
        /// </summary>
        public void Request(IMessage request)
        {
            try
            {
                if (ChannelStatus == ChannelState.Disconnected)
                {
                    _ = Connection();
                    return;
                }

                var requestId = (int)HttpChannel.CreateKey();
                var package = new RequestItem
                {
                    RequestId = requestId,
                    ClientId = ClientID,
                    Token = Token,
                    Type = request.GetType().Name,
                    Content = request.ToByteString()
                };
                WriteAndFlushAsync(package);
                // Login content is kept out of the log so the derived password is not written
                // there.
                var logged = request is LoginRequest ? string.Empty : request.ToString();
                AppLog.AppointLogger.Info($"[Request][{package.Type}][{package.RequestId}]{logged}");
            }
            catch (Exception e)
            {
                AppLog.AppointLogger.Error(e.Message);
            }
        }

        /// <summary>
        /// Registers a wait item under a new request id, sends on the thread pool and waits up to
        /// timeout ms for the read handler. When disconnected it returns default(T) without
        /// sending. A timeout, or a reply of another type (InvalidCastException), is logged and
        /// rethrown.
        /// </summary>
        public T Request<T>(IMessage request, int timeout = 6000) where T : IMessage<T>
        {
            if (ChannelStatus == ChannelState.Disconnected)
            {
                _ = Connection();
                return default;
            }

            int requestId = (int)HttpChannel.CreateKey();
            var package = new RequestItem();
            try
            {
                package.RequestId = requestId;
                package.ClientId = ClientID;
                package.Token = Token;
                package.Type = request.GetType().Name;
                package.Content = request.ToByteString();
                // The wait item is stored before the send starts, so even an immediate reply finds
                // it.
                var item = GetResetItem(package);

                AppLog.AppointLogger.Info($"[Request][{package.Type}][{package.RequestId}]{request}");

                if (item.ManualReset.WaitOne(timeout))
                {
                    return (T)item.Message;
                }
                else
                {
                    // Send only logs write errors, so a failed write also ends here as a timeout.
                    throw new TimeoutException("Send TimeOut");
                }
            }
            catch (Exception e)
            {
                AppLog.AppointLogger.Error($"发送请求{request}失败:{e.Message}", e);
                throw;
            }
            finally
            {
                // The entry is removed in every outcome; a reply that arrives after a timeout
                // finds no item and only runs its callback.
                responseDicts.TryRemove(requestId, out ResponseResetItem _);
            }
        }

        /// <summary>
        /// Pending blocking requests by id, written by caller threads and read by the network
        /// reader.
        /// </summary>
        private readonly ConcurrentDictionary<int, ResponseResetItem> responseDicts = new ConcurrentDictionary<int, ResponseResetItem>();

        /// <summary>
        /// Returns null when nothing waits on that id, as after a fire-and-forget send or a
        /// timeout.
        /// </summary>
        public ResponseResetItem GetResponseResetItem(int requestId)
        {
            responseDicts.TryGetValue(requestId, out ResponseResetItem item);
            return item;
        }

        /// <summary>
        /// Raises OnClear, then waits on an empty task list, so WaitAll succeeds at once and
        /// OnSynchronizeDataEnd is raised once that wait completes.
        /// </summary>
        public void SynchronizeData()
        {
            try
            {
                OnClear?.Invoke();
                var requertTasks = new List<Task>();
                requertTasks.ForEach(x => x.Start());
                if (Task.WaitAll(requertTasks.ToArray(), 6000))
                {
                    OnSynchronizeDataEnd?.Invoke();
                }
            }
            catch (Exception e)
            {
                AppLog.AppointLogger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Writes on a pool thread so the blocking caller can start waiting at once; exceptions
        /// from the write never reach the caller.
        /// </summary>
        private void Send(IMessage package)
        {
            Task.Run(() =>
            {
                try
                {
                    WriteAndFlushAsync(package);
                }
                catch (Exception e)
                {
                    AppLog.AppointLogger.Error(e.ToString());
                }
            });
        }

        private ResponseResetItem GetResetItem(RequestItem package)
        {
            var item = new ResponseResetItem();
            // TryAdd returns false for an id already present; the earlier item then stays and this
            // one is never signalled.
            responseDicts.TryAdd(package.RequestId, item);
            Send(package);
            return item;
        }

        private async Task Connection()
        {
            try
            {
                var url = ConfigManagerHelper.GetValue<string>("Appoint", null, false);
                var hostAndPort = url.Split(':');
                if (hostAndPort.Length != 2 || !IPAddress.TryParse(hostAndPort[0], out IPAddress ipAddress) || !int.TryParse(hostAndPort[1], out int port))
                {
                    throw new Exception("无效的约券平台地址:" + url);
                }
                await Connect(new IPEndPoint(ipAddress, port));
                AppLog.AppointLogger.Info($"URL={url}");
            }
            catch (Exception e)
            {
                AppLog.AppointLogger.Error(e.Message);
            }
        }

        /// <summary>
        /// The keys are nameof the message classes, which matches the GetType().Name used for
        /// outgoing Type. HeartBeat, the *His responses and QueryDueDateResponse can be decoded but
        /// have no callback.
        /// </summary>
        private void InitDescriptors()
        {
            descriptors.Add(nameof(HeartBeat), HeartBeat.Descriptor);
            descriptors.Add(nameof(LoginResponse), LoginResponse.Descriptor);
            descriptors.Add(nameof(QueryAppointResponse), QueryAppointResponse.Descriptor);
            descriptors.Add(nameof(QueryBasketResponse), QueryBasketResponse.Descriptor);
            descriptors.Add(nameof(AddSelfStockResponse), AddSelfStockResponse.Descriptor);
            descriptors.Add(nameof(DelSelfStockResponse), DelSelfStockResponse.Descriptor);
            descriptors.Add(nameof(QuerySelfStockResponse), QuerySelfStockResponse.Descriptor);
            descriptors.Add(nameof(OrderResponse), OrderResponse.Descriptor);
            descriptors.Add(nameof(BasketOrderResponse), BasketOrderResponse.Descriptor);
            descriptors.Add(nameof(ExPeriodResponse), ExPeriodResponse.Descriptor);
            descriptors.Add(nameof(SignatureResponse), SignatureResponse.Descriptor);

            descriptors.Add(nameof(QueryOrderHisResponse), QueryOrderHisResponse.Descriptor);
            descriptors.Add(nameof(QueryBasketHisResponse), QueryBasketHisResponse.Descriptor);
            descriptors.Add(nameof(QueryExPeriodHisResponse), QueryExPeriodHisResponse.Descriptor);
            descriptors.Add(nameof(QueryDueDateResponse), QueryDueDateResponse.Descriptor);
        }

        /// <summary>
        /// Add, delete and query of self stocks share one handler; each handler gets the raw
        /// envelope and parses Content itself.
        /// </summary>
        private void InitCallback()
        {
            callbacks.Add(nameof(LoginResponse), OnLoginResponse);
            callbacks.Add(nameof(QueryAppointResponse), AppointStockEx.Descriptor);
            callbacks.Add(nameof(QueryBasketResponse), AppointBasketEx.Descriptor);
            callbacks.Add(nameof(AddSelfStockResponse), SelfStockEx.Descriptor);
            callbacks.Add(nameof(DelSelfStockResponse), SelfStockEx.Descriptor);
            callbacks.Add(nameof(QuerySelfStockResponse), SelfStockEx.Descriptor);
            callbacks.Add(nameof(OrderResponse), OrderInfoEx.Descriptor);
            callbacks.Add(nameof(BasketOrderResponse), BasketOrderInfoEx.Descriptor);
            callbacks.Add(nameof(ExPeriodResponse), ExPeriodDetailEx.Descriptor);
            callbacks.Add(nameof(SignatureResponse), Model.SignatureResponseEx.Descriptor);
        }

        /// <summary>
        /// Callbacks run on the thread pool so store updates do not stall reading; they may
        /// therefore run concurrently and out of arrival order.
        /// </summary>
        private void AppointManager_Read(IMessage obj)
        {
            var response = obj as ResponseItem;
            if (response == null)
            {
                return;
            }

            try
            {
                descriptors.TryGetValue(response.Type, out MessageDescriptor descriptor);
                if (descriptor == null)
                {
                    throw new Exception("not find descriptor:" + response.Type);
                }
                var body = descriptor.Parser.ParseFrom(response.Content);

                var item = GetResponseResetItem(response.RequestId);
                var message = string.Empty;
                if (body != null)
                {
                    message = body.ToString();
                }
                AppLog.AppointLogger.Info($"[Response][{response.Type}][{response.RequestId}]{message}");
                if (item != null)
                {
                    // Message is assigned before Set, so the woken thread never reads it empty.
                    item.Message = body;
                    item.ManualReset.Set();
                }

                // A decoded type without a callback has already woken its waiter above; the
                // exception thrown here is only logged.
                callbacks.TryGetValue(response.Type, out Action<ResponseItem> callback);
                if (callback == null)
                {
                    throw new Exception("not find callback:" + response.Type);
                }

                Task.Run(() =>
                {
                    try
                    {
                        callback.Invoke(response);
                    }
                    catch (Exception ex)
                    {
                        AppLog.AppointLogger.Error(ex.Message);
                    }
                });
            }
            catch (Exception e)
            {
                AppLog.AppointLogger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Runs on a pool thread; success stores the token and raises OnLoginResponsed, failure
        /// clears the token and calls Reset(0).
        /// </summary>
        private void OnLoginResponse(ResponseItem responseItem)
        {
            var response = LoginResponse.Parser.ParseFrom(responseItem.Content);
            if (response.IsSuccess)
            {
                Token = response.Token;
                OnLoginResponsed?.Invoke();
            }
            else
            {
                Token = 0;
                Reset(0);
            }
        }
    }
}
