/*
 * UIClient is a lazily created singleton that owns one managing connection and one market data
 * API. It logs in, sends JSON and protobuf requests, and turns JSON replies into typed objects
 * that it publishes through HttpChannel. The constructor wires reply events, and Login must run
 * before ConnectMarkData, since that reads the market settings from ClientUserInfo. Each reply is
 * matched to its pending request Option by ClientReqUID, which supplies fallback data, toast text
 * and timing. Per-type delay notifiers run and clear the actions queued for that type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Chloe.Annotations;
using com.dalbevan.galretra.api.Socket;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Events;
using comManaging = com.galretra.api.managing;
using Swifter.Json;

namespace GALRETRA.UI.Net
{
    public partial class UIClient
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance.
        /// </summary>
        private static UIClient instance;

        public int SleepInterval = 10000;

        /// <summary>
        /// Holds one DelayNotification per type T, created on the first
        /// GetDelayNotification&lt;T&gt; call and reused after that.
        /// </summary>
        private readonly Dictionary<Type, DelayNotification<bool>> DelayNotificationTaskQueue =
            new Dictionary<Type, DelayNotification<bool>>();

        /// <summary>
        /// Maps each type to its string-keyed groups of actions, which the delay notifier for the
        /// same type runs and then clears.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<string, IEnumerable<Action>>> TaskQueue =
            new Dictionary<Type, Dictionary<string, IEnumerable<Action>>>();

        /// <summary>
        /// The constructor is private, so only Instance creates the object. The event handlers are
        /// attached here, so every reply raised by Connection reaches the two handler methods
        /// below.
        /// </summary>
        private UIClient()
        {
            Connection = new comManaging.ManagingConnection();
            MarketDataApi = new MarketDataApi();
            // Gives the market data API a new GUID string as its identity, one per UIClient
            // instance.
            MarketDataApi.SetIdentity(Guid.NewGuid().ToString());
            Connection.OnProtoMessageArrived += UIClient_OnProtoMessageArrived;
            Connection.OnJsonMessageArrived += OnJsonMessageArrived;
        }


        public static UIClient Instance
        {
            get
            {
                // Double-checked locking: the outer check avoids taking the lock once the instance
                // exists, and the inner check stops two threads that both saw null from each
                // creating an instance.
                if (instance == null)
                    lock (syncObject)
                    {
                        if (instance == null)
                        {
                            instance = new UIClient();
                        }
                    }

                return instance;
            }
        }

        /// <summary>
        ///     用户名
        /// </summary>
        public int ClientID { get; set; }

        public ClientUserInfo ClientUserInfo { get; private set; }

        public comManaging.ManagingConnection Connection { get; }

        public string ErrorMessage { get; set; }

        public bool IsLogin { get; set; }

        public MarketDataApi MarketDataApi { get; private set; }

        public int RandomFlag { get; set; }

        public int SessionID { get; set; }

        public void ConnectMarkData()
        {
            try
            {
                // If Login has not set ClientUserInfo yet, this line throws
                // NullReferenceException, and the catch below only logs it.
                MarketDataApi.Connect(ClientUserInfo.MarketWebSetting.IP, ClientUserInfo.MarketWebSetting.Port);
            }
            catch (Exception e)
            {
                AppLog.TradeLogger.Error(e);
            }
        }

        public void Login(ClientUserInfo clientUserInfo)
        {
            // The info is stored even when the connection is already logged in, so a later
            // ConnectMarkData uses the latest settings.
            ClientUserInfo = clientUserInfo;

            // When the connection is already logged in, no request is sent; only ClientUserInfo
            // and ClientID are updated.
            if (!Connection.IsLogin)
            {
                AppLog.ManageLogger.Info(() => "[Client]:[Login] " + JsonHelper.SwifterToJson(clientUserInfo.UserName));
                // A null address means no login request is sent, and the user sees a network
                // failure toast instead.
                var ip = HardwareInfo.InternetAddress();
                if (ip != null)
                {
                    // LoginURL takes the form "host:port" from LoginWebSetting. MAC falls back to
                    // the machine's own MAC when the caller supplies none.
                    Connection.Login(new TRXLoginRequest
                    {
                        ClientId = clientUserInfo.UserName,
                        Password = clientUserInfo.Pwd,
                        LoginURL = string.Format("{0}:{1}", clientUserInfo.LoginWebSetting.IP,
                            clientUserInfo.LoginWebSetting.Port),
                        IP = ip,
                        MAC = clientUserInfo.Mac ?? HardwareInfo.MacId(),
                        HardDrive = HardwareInfo.DiskId(),
                        Text = clientUserInfo.Text
                    });

                    // Copied from the connection after its Login call returns.
                    IsLogin = Connection.IsLogin;
                }
                else
                {
                    Toast.Show("网络连接失败,请检查网络连接");
                }
            }


            // Set on every path, including the skipped and failed ones; SendJsonRequest stamps
            // this value as UserID.
            ClientID = clientUserInfo.UserName;
        }

        public void Logout()
        {
            // Does nothing when the connection is not logged in. Exceptions from Logout are
            // discarded, and UIClient.IsLogin is not changed here.
            if (!Connection.IsLogin)
                return;

            try
            {
                Connection.Logout();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Forwards the callback object to the managing connection; the overload below forwards to
        /// the market data API.
        /// </summary>
        public void Reigster(comManaging.ManagingSpi spi)
        {
            Connection.Register(spi);
        }

        public void Reigster(MarketDataSpi spi)
        {
            MarketDataApi.Register(spi);
        }

        public void SendJsonRequest(string messageName, JsonReqMsg message)
        {
            try
            {
                // The caller's message object is modified in place with the user and session
                // identifiers. A send failure is logged together with the message JSON and is not
                // rethrown.
                message.UserID = ClientID;
                message.UserToken = SessionID;
                Connection.SendJsonToManagingFront(messageName, message);
            }
            catch (Exception e)
            {
                AppLog.ManageLogger.Error(
                    "messageName:" + messageName + "\r\n" + "JsonReqMsg:" + message?.ToJson() + ":", e);
            }
        }

        /// <summary>
        /// Unlike SendJsonRequest, this adds no identifiers and catches nothing, so send exceptions
        /// reach the caller.
        /// </summary>
        public void SendProtoRequest(IMessage message)
        {
            Connection.SendProtoToManagingFront(message);
        }

        /// <summary>
        /// The notifier callback runs every action queued for T and then empties that queue.
        /// </summary>
        private DelayNotification<bool> GetDelayNotification<T>()
        {
            if (!DelayNotificationTaskQueue.ContainsKey(typeof(T)))
                DelayNotificationTaskQueue.Add(typeof(T), new DelayNotification<bool>(() =>
                {
                    var queue = GetQueue<T>();
                    // The per-type dictionary is locked while it is iterated and cleared.
                    lock (queue)
                    {
                        foreach (var pair in queue)
                        {
                            foreach (var task in pair.Value)
                            {
                                // Actions run in dictionary enumeration order. If one throws, the
                                // remaining actions and the Clear are skipped.
                                task();
                            }
                        }

                        // This clears only the queue for T, so actions queued for other types
                        // stay pending until their own notifier fires.
                        queue.Clear();
                    }
                }, false, 300, true));
            return DelayNotificationTaskQueue[typeof(T)];
        }

        /// <summary>
        /// Creates the per-type action dictionary the first time it is needed.
        /// </summary>
        private Dictionary<string, IEnumerable<Action>> GetQueue<T>()
        {
            if (!TaskQueue.ContainsKey(typeof(T)))
                TaskQueue.Add(typeof(T), new Dictionary<string, IEnumerable<Action>>());
            return TaskQueue[typeof(T)];
        }

        private void OnJsonMessageArrived(object sender, JsonMessage e)
        {
            Option option;
            var jsonMessage = new ClientJsonMessage<JToken>(e);
            // Takes the pending request record out of the map, so each request id is consumed
            // once. option is null for unknown ids, which is why later uses are null-conditional.
            HttpChannel.OptionDic.TryRemove(jsonMessage.JsonRepMsg.ClientReqUID, out option);

            try
            {
                AppLog.ManageLogger.Info(() => "[Server]:[" + e.MessageName + "]" + e.Content);
                // On failure the server text is preferred for the toast. Without it, a request
                // with Message "Save" shows "[Save] 失败"; otherwise the message name and DataOp
                // descriptions are used.
                if (jsonMessage.JsonRepMsg.Flag == ResultFlag.FAIL)
                {
                    if (jsonMessage.JsonRepMsg.Text.IsEmpty())
                    {
                        Toast.Show((!option?.Message.IsEmpty() ?? false)
                            ? "[" + option?.Message + "] 失败"
                            : "[" + jsonMessage.JsonMsgNames.GetDescription() + "] [" +
                              jsonMessage.DataOp.GetDescription() +
                              "] 失败");
                    }
                    else
                    {
                        Toast.Show("[" + jsonMessage.JsonMsgNames.GetDescription() + "]" +
                                   jsonMessage.JsonRepMsg.Text);
                    }

                    // Subscribers are notified of the failure whatever toast was shown.
                    MessageHub.PubNetMsg(new FailMessage(jsonMessage.JsonMsgNames, jsonMessage.DataOp));
                }
                else
                {
                    var _result = jsonMessage.JsonRepMsg;
                    // Elapsed time is now minus the request's DateTime; it is null when no option
                    // was found.
                    AppLog.ShellLogger.Info(
                        () =>
                            string.Format("耗时:[{0}] 请求ID:[{1}] [{2}_{3}] 请求完成",
                                DateTime.Now - option?.DateTime,
                                _result.ClientReqUID,
                                jsonMessage.JsonMsgNames.GetDescription(),
                                jsonMessage.DataOp?.GetDescription()));
                    // The mapping attribute on the message name gives the target type for each
                    // DataOp. Without it nothing is published, though the success toast can still
                    // show.
                    var attribute = jsonMessage.JsonMsgNames.GetAttribute<JsonMsgMappingAttribute>(true);
                    if (attribute != null)
                    {
                        // An unmapped DataOp makes the indexer throw KeyNotFoundException, which
                        // the outer catch logs.
                        var type = jsonMessage.DataOp.HasValue
                            ? attribute.Types[jsonMessage.DataOp.Value]
                            : attribute.Types.FirstOrDefault().Value;
                        object data;
                        // When the reply has no content, or for an ADD, the request's own data is
                        // published instead of parsing server content.
                        if (_result.Content == null || jsonMessage.DataOp == DataOp.ADD)
                        {
                            data = option?.Data;
                            if (type != data?.GetType())
                            {
                                if (jsonMessage.DataOp == DataOp.ADD)
                                {
                                    // Finds the first property marked as a primary key column so
                                    // the key assigned by the server can be written back into the
                                    // added object.
                                    var keyProperty = data != null
                                        ? data.GetType().GetProperties()
                                            .FirstOrDefault(
                                                i =>
                                                {
                                                    var column = i.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault();
                                                    return column != null && ((ColumnAttribute) column).IsPrimaryKey;
                                                })
                                        : null;
                                    // The conversion is chosen by the mapped type, not the
                                    // property type. For example, with an int mapping and content
                                    // "42", the key is set to the parsed 42.
                                    if (keyProperty != null && _result.Content != null)
                                    {
                                        if (type == typeof(string))
                                        {
                                            keyProperty.FastSetValue(data, _result.Content?.ToString());
                                        }
                                        else if (type == typeof(int))
                                        {
                                            keyProperty.FastSetValue(data, _result.Content?.ToString().ToInt32(0));
                                        }
                                        else if (type == typeof(long))
                                        {
                                            keyProperty.FastSetValue(data, _result.Content?.ToString().ToInt64(0));
                                        }
                                    }
                                }

                                // The collection is then typed by the actual data, for example
                                // List<Order> when the data is an Order.
                                if (data != null)
                                    type = typeof(List<>).MakeGenericType(data.GetType());
                            }

                            // The chosen type must be an IList; otherwise the cast throws and the
                            // outer catch logs it. A single object is wrapped, while a list is
                            // copied element by element.
                            var lists = (IList) Activator.CreateInstance(type);
                            if (data != null)
                            {
                                var list = data as IList;
                                if (list != null)
                                {
                                    foreach (var o in list)
                                    {
                                        lists.Add(o);
                                    }
                                }
                                else
                                    lists.Add(data);
                            }

                            HttpChannel.PubMsg(lists.GetType(), lists, jsonMessage.JsonMsgNames, jsonMessage.DataOp,
                                e.MessageName, _result.Flag, _result.Source, _result.Content?.ToString(), _result.Last, "");
                        }
                        else
                        {
                            // String content holds JSON text and is parsed a second time; any
                            // other token is converted directly.
                            if (_result.Content is JValue && ((JValue) _result.Content).Type == JTokenType.String)
                                data = JsonHelper.ToObject((string) ((JValue) _result.Content).Value, type);
                            else
                                data = _result.Content.ToObject(type);
                            // Lists of EodArchiveResult are also logged as a warning with their
                            // full JSON.
                            if (type.GetGenericArguments().FirstOrDefault() == typeof(EodArchiveResult))
                            {
                                AppLog.ManageLogger.Warn("[UIClient:EodArchiveResult]" + data.SwifterToJson());
                            }

                            HttpChannel.PubMsg(data.GetType(), data, jsonMessage.JsonMsgNames, jsonMessage.DataOp,
                                e.MessageName, _result.Flag, _result.Source, _result.Content?.ToString(), _result.Last,
                                _result.Text);
                        }
                    }

                    // A success toast appears only on the last reply of a series, after login has
                    // completed, and only if the request asked for one.
                    if (jsonMessage.JsonRepMsg.Last && LoginInfo.IsLoginCompleted)
                    {
                        if (option?.IsShow == true)
                        {
                            Toast.Show((false == option?.Message.IsEmpty())
                                ? "[" + option?.Message + "] 成功"
                                : "[" + jsonMessage.JsonMsgNames.GetDescription() + "] [" +
                                  jsonMessage.DataOp.GetDescription() +
                                  "] 成功");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in handling is logged with the message name, and nothing is
                // published for that reply.
                AppLog.ManageLogger.Error(() => "[Server]:[" + e.MessageName + "]" + ex.Message);
            }
        }
    }
}
