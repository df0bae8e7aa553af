/*
 * Keeps the in-memory store (dbCoach) and the SQLite files in step with data arriving from the
 * network. InitDatas creates the tables, loads stored rows into memory and fills Types and its
 * copy waitLogins with the types to be refreshed; InitSubData then subscribes to network messages
 * and puts each successful batch on an actionQueue slot chosen by GetQueueKey. When a batch is
 * run, the first one of a waited type clears that type's stored rows, ManagerData merges it into
 * dbCoach, and OnNetData delivers it. ReSyncData rebuilds the wait set for four report types and
 * queries them again. GetActions, GetSingleActions and GetDelayNofityList look up the subscribers
 * that are called on delivery.
 */
using Newtonsoft.Json;
using Prism.Events;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Documents;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using com.galretra.api;
using com.galretra.api.impl;
using com.dalbevan.galretra.mdapi;
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Framework.Units.DBCoachHelper;
using Swifter.Json;

namespace GALRETRA.UI.Framework
{
    public partial class DataCoach : BaseViewModel, IDisposable
    {
        #region 公共方法

        /// <summary>
        /// Removes the items from memory first, then from their SQLite file. Types that are not
        /// registered, or that use DBFileType.None, are removed from memory only.
        /// </summary>
        public void RemoveList<T>(IEnumerable<T> items)
        {
            // Enumerates the input once, so the memory removal and the SQLite deletion both work
            // on the same items.
            var rs = items as T[] ?? items.ToArray();
            dbCoach.RemoveList(rs);
            if (!dataTypes.ContainsKey(typeof(T)))
            {
                return;
            }
            if (dataTypes[typeof(T)].DBFileType != DBFileType.None)
            {
                SqliteHelper.Instance(dataTypes[typeof(T)].DBFileType).DeleteList(rs);
            }
        }

        public void ReSyncData()
        {
            Type[] types = new Type[] { typeof(TRXOrderReportList), typeof(TRXTradeReportList), typeof(TRXPosition), typeof(TRXBalance) };
            // Only the order, trade, position and balance types that are registered and allowed
            // for the user's role get a new WaitLogin. Each WaitLogin carries its DBFileType so
            // the queue handler can clear that type's stored rows when its first new batch runs.
            Types = new ConcurrentDictionary<Type, WaitLogin>(dataTypes.Where(i => types.Contains(i.Key) && i.Value.CheckRoleType(LoginInfo.UserType)).ToDictionary(key => key.Key, value => new WaitLogin { DBFileType = value.Value.DBFileType }));
            // waitLogins is a separate copy because the queue handler removes entries from it,
            // while Types keeps the full set.
            waitLogins = new ConcurrentDictionary<Type, WaitLogin>(Types);
            // The queries are sent only after both dictionaries have been rebuilt, so the entries
            // are already there when the replies are handled.
            HttpChannel.QueryBalance();
            // Orders are queried for every account key in AccountPermission.
            HttpChannel.QueryOrders(LoginInfo.AccountPermission.Select(i => i.Key));
            HttpChannel.QueryPosition();
            HttpChannel.QueryTrades();
        }

        public void WriteConsole(string message, bool isJson = false)
        {
            // Console lines carry no timestamp, unlike toast messages, which are written to
            // LogFlowDocument with the time.
            WriteMessage(message, ConsoleFlowDocument, showTime: false, isJson: isJson);
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// Picks the actionQueue slot for a batch. General data uses slots 0 to processorCount-3
        /// through modulo mod, positions use slot processorCount-2 and market data uses slot
        /// processorCount-1. A single order or trade report is keyed by its OrderID, so updates to
        /// one order share a queue and keep their order. Example: processorCount 8 gives mod 6, so
        /// OrderID 15 goes to slot 3, positions to slot 6 and market data to slot 7.
        /// </summary>
        private static int GetQueueKey(NetDataBase data, Type type, out bool isPosition)
        {
            int order;
            var mod = processorCount - 2;
            if (data.Data is List<TRXOrderReport> list && list.Count == 1)
            {
                order = (int)(list.First().OrderID % mod);
            }
            else if (data.Data is List<TRXTradeReport> tradeList && tradeList.Count == 1)
            {
                order = (int)(tradeList.First().OrderID % mod);
            }
            else if (data.Data is List<TRXOrderCancelReject> rejectList)
            {
                // Cancel-reject lists are keyed by the first item's OrderID, whatever their
                // length.
                order = (int)(rejectList.First().OrderID % mod);
            }
            else if (data.Data is List<MarketData>)
            {
                order = processorCount - 1;
            }
            else if (data.Data is List<TRXPosition>)
            {
                order = processorCount - 2;
            }
            else
            {
                // GetHashCode can be negative, which makes the remainder negative. Example: a hash
                // of -13 with mod 6 gives -1, which the check below turns into 0.
                order = type.GetHashCode() % mod;
            }
            if (order < 0)
            {
                order = 0;
            }
            // Tells the caller to drop the position batches that are still pending in this slot.
            isPosition = data.Data is List<TRXPosition>;
            return order;
        }

        /// <summary>
        /// Divides by 1024 until the value is below 1024, counting the steps as the index into
        /// units. Example: 1536 becomes 1.5, and Math.Round's round-to-even gives "2K"; 2560
        /// becomes 2.5 and also gives "2K".
        /// </summary>
        private static string HumanReadableFileSize(double size)
        {
            var units = new[] { "B", "K", "M", "G", "T", "P" };
            var mod = 0;
            while (size >= 1024)
            {
                size /= 1024;
                mod++;
            }
            return $"{Math.Round(size)}{units[mod]}";
        }

        /// <summary>
        /// 查询监控消息
        /// </summary>
        private static void QueryMonitorMessage()
        {
            // Sends one HTTP query for each monitor message type except the unknown value.
            foreach (var i in syncObject.Enums<TRXMonitorMessageType>().Where(i => i != TRXMonitorMessageType.UnknownMonitorMessageType))
            {
                HttpChannel.QueryMonitorMessage(i);
            }
        }

        /// <summary>
        /// Fills PinYin only for IPinYin objects whose PinYin is still empty. The source text is
        /// the first property marked with PinYinTargetAttribute, converted by
        /// Chinese2Spell.FirstPY.
        /// </summary>
        private void CheckPinYin(object obj)
        {
            if (!(obj is IPinYin py) || !py.PinYin.IsEmpty())
            {
                return;
            }
            var val = obj.GetType()
                .GetProperties().FirstOrDefault(i => i.GetCustomAttribute(typeof(PinYinTargetAttribute)) != null)
                .FastGetValue(obj);
            py.PinYin = Chinese2Spell.FirstPY(val as string);
        }

        private void CheckSiteInfo(CsrUser user, SysConfig sysConfig = null)
        {
            try
            {
                if (user == null)
                {
                    return;
                }
                // The local workstation is matched to the user's stored site list by MAC address.
                var info = user.SiteInfos.FirstOrDefault(i => i.Mac == SiteInfo.Mac);
                if (info != null)
                {
                    // The server's name, remark, IP and port are copied onto the local SiteInfo
                    // first, so the JSON comparison below can find differences only in the
                    // remaining fields.
                    SiteInfo.SiteName = info.SiteName;
                    SiteInfo.Remark = info.Remark;
                    SiteInfo.Iip = info.Iip;
                    SiteInfo.Iport = info.Iport;
                    //如果没有修改就不会执行下面的操作
                    if (JsonHelper.ToJson(SiteInfo) == JsonHelper.ToJson(info))
                    {
                        return;
                    }
                    // Inserting before removing keeps the entry at its old position in the list,
                    // and the index is still valid at that point.
                    user.SiteInfos.Insert(user.SiteInfos.IndexOf(info), SiteInfo);
                    user.SiteInfos.Remove(info);
                    HttpChannel.UploadSiteInfo(user);
                }
                else
                {
                    // A workstation that is not known is added and uploaded only in the HNW
                    // environment.
                    if (sysConfig != null && sysConfig.EnvType == EnvType.HNW)
                    {
                        SiteInfo.SiteName = "高净值自动信息";
                        user.SiteInfos.Add(SiteInfo);
                        HttpChannel.UploadSiteInfo(user);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so the caller carries on.
                ShellLogger.Error(e);
            }
        }

        /// <summary>
        /// 获取全部注册的函数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private IEnumerable<Action<List<T>>> GetActions<T>()
        {
            // The keys of actions are delegates. An Action<List<T>> is matched by taking the first
            // generic argument of the delegate type (List<T>) and then that type's first generic
            // argument (T). Only the keys are returned; the values are ignored.
            return actions.Where(i => i.Key.GetType().GenericTypeArguments.FirstOrDefault()?.GenericTypeArguments.FirstOrDefault() == typeof(T)).Select(i => i.Key).Cast<Action<List<T>>>();
        }

        /// <summary>
        /// 获取延迟推送
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private DelayNotification<Func<IEnumerable<T>>> GetDelayNofityList<T>()
        {
            // A notifier is created on the first request for each type. If two threads race here,
            // the second TryAdd fails and both read the single stored instance.
            if (!delayNofityList.ContainsKey(typeof(T)))
            {
                delayNofityList.TryAdd(typeof(T), new DelayNotification<Func<IEnumerable<T>>>(value =>
                              {
                                  // The supplier is run once, and the same list is given to every
                                  // subscriber.
                                  var rs = value().ToList();
                                  // The subscriber list is copied before the calls, so the loop
                                  // does not enumerate actions while delegates run.
                                  foreach (var action in new List<Action<List<T>>>(GetActions<T>()))
                                  {
                                      action(rs);
                                  }
                              }));
            }
            return (DelayNotification<Func<IEnumerable<T>>>)delayNofityList[typeof(T)];
        }

        /// <summary>
        /// 获取单条对象推送的函数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="isHistory"></param>
        /// <returns></returns>
        private IEnumerable<Action<T, DataOp?>> GetSingleActions<T>(bool isHistory)
        {
            // Returns null, not an empty sequence, when the type has no entry, so callers must
            // check for null. The bool value marks history subscriptions.
            if (!singleActions.TryGetValue(typeof(T), out var rs))
            {
                return null;
            }
            return rs.Where(i => i.Value == isHistory).Select(i => i.Key).Cast<Action<T, DataOp?>>();
        }

        /// <summary>
        /// 获取单条对象推送的函数
        /// </summary>
        /// <param name="isHistory"></param>
        /// <returns></returns>
        private IEnumerable<Delegate> GetSingleActions(Type type, bool isHistory)
        {
            if (!singleActions.TryGetValue(type, out var rs))
            {
                return null;
            }
            return rs.Where(i => i.Value == isHistory).Select(i => i.Key);
        }

        /// <summary>
        /// 初始化数据库内的数据
        /// </summary>
        /// <returns>是否已经有数据库</returns>
        private bool InitDatas()
        {
            // Only types allowed for the current user type are waited for until their last page;
            // a copy (waitLogins) marks them for the clearing step in the queue handler.
            Types = new ConcurrentDictionary<Type, WaitLogin>(dataTypes.Where(i => i.Value.CheckRoleType(LoginInfo.UserType)).ToDictionary(key => key.Key, value => new WaitLogin { DBFileType = value.Value.DBFileType }));
            // The durable file keeps one SqlConfig row. hasDb is true only if that row was updated
            // on today's date.
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<SqlConfig>();
            var sqlConfig = SqliteHelper.Instance(DBFileType.Durable).Query<SqlConfig>();
            hasDb = sqlConfig != null && sqlConfig.UpdateTime.Date == DateTime.Now.Date;
            // A table is created for each persisted type before any query touches it.
            foreach (var kvp in dataTypes.Where(item => item.Value.DBFileType != DBFileType.None))
            {
                SqliteHelper.Instance(kvp.Value.DBFileType).CreateTableEx(kvp.Key);
            }
            if (hasDb)
            {
                // When today's database already exists, types whose names contain "EX_" are not
                // waited for. Their stored rows are therefore kept and not cleared. Removing them
                // before waitLogins is copied keeps them out of both sets.
                var handles = Types.Where(i => i.Key.Name.Contains("EX_"));
                Types.RemoveRange(handles);
            }
            waitLogins = new ConcurrentDictionary<Type, WaitLogin>(Types);
            foreach (var kvp in dataTypes.Where(item => item.Value.DBFileType != DBFileType.None))
            {
                // Loads every stored row into dbCoach.
                dbCoach.AddListObject(SqliteHelper.Instance(kvp.Value.DBFileType).QueryListByType(kvp.Key));
                if (kvp.Key == typeof(EX_ETFSecurity))
                {
                    // After the ETF securities are loaded, each one gets its basket legs from the
                    // EX_ETFBasket table, matched by MdETFSymbol equal to MdFundID.
                    var basketList = SqliteHelper.Instance(dataTypes[typeof(EX_ETFBasket)].DBFileType).QueryList<EX_ETFBasket>();
                    foreach (var eX_ETFSecurity in GetDataList<EX_ETFSecurity>())
                    {
                        eX_ETFSecurity.Legs = basketList.Where(i => i.MdETFSymbol == eX_ETFSecurity.MdFundID).ToDispatcherObservableCollection();
                    }
                }
            }
            // Takes a snapshot of the primary keys that exist after the stored data is loaded.
            initedPKHashMap = dbCoach.GetAllPKs();
            return hasDb;
        }

        /// <summary>
        /// 初始化数据缓冲队列
        /// </summary>
        private void InitSubData()
        {
            // Market starts as Connect only if the market data API is already connected; the other
            // servers start as Connect.
            NetStates.AddRange(new[]
            {
                new KeyValuePair<ServerType, NetState>(ServerType.Trading, NetState.Connect),
                new KeyValuePair<ServerType, NetState>(ServerType.Querying, NetState.Connect),
                new KeyValuePair<ServerType, NetState>(ServerType.Authentification, NetState.Connect),
                new KeyValuePair<ServerType, NetState>(ServerType.Market, UIClient.Instance.MarketDataApi.IsConnected? NetState.Connect: NetState.UnConnect),
            });
            // The combined state is applied once with the initial values, and again after each
            // state message below.
            SetNetState();
            //订阅快讯内容
            Toast.OnToast += message => WriteMessage(message, LogFlowDocument, showTime: true, isJson: false);
            MessageHub.SubAppMsg<KeyValuePair<ServerType, NetState>>(ns =>
            {
                // A later message for the same server overwrites its earlier state.
                NetStates.AddOrUpdate(ns.Key, ns.Value, (key, value) => ns.Value);
                SetNetState();
            });
            //订阅定时刷新的数据
            Task.Run(() =>
            {
                // Calls OnRender about once a second until the object is disposed. An exception is
                // logged and the loop keeps running.
                while (!isDisposed)
                {
                    try
                    {
                        //变化监控
                        OnRender?.Invoke();
                        Thread.Sleep(1000);
                    }
                    catch (Exception e)
                    {
                        ShellLogger.Error(e);
                    }
                }
            });
            MessageHub.SubNetMsg<NetDataBase>(data =>
            {
                // The element type of the payload is the first generic argument of data.Type.
                var type = data.Type.GenericTypeArguments.FirstOrDefault();
                if (data.IsSuccess)
                {
                    var key = GetQueueKey(data, type, out var isPosition);
                    if (isPosition)//持仓需要清空队列,只显示最新的数据
                    {
                        // Positions have their own slot, so only pending position batches are
                        // discarded here and only the newest snapshot is processed.
                        while (actionQueue[key].Count > 0)
                            {
                                actionQueue[key].TryTake(out var result);
                            }
                        }
                    actionQueue[key].TryAdd(() =>
                    {
                        // The first batch of a waited type clears its stored rows: Temporary files
                        // use DeleteByType, other files use DeleteDBAllDatas, and None clears
                        // nothing. TryRemove succeeds only once for each type until waitLogins is
                        // rebuilt.
                        if (waitLogins.TryRemove(type, out var result))
                        {
                            switch (result.DBFileType)
                            {
                                case DBFileType.None:
                                    break;
                                case DBFileType.Temporary:
                                    SqliteHelper.Instance(DBFileType.Temporary).DeleteByType(type);
                                    break;
                                default:
                                    SqliteHelper.Instance(result.DBFileType).DeleteDBAllDatas(type);
                                    break;
                            }
                        }
                        this.Debug($"{type.Name}收到:" + JsonHelper.ToJson(data, Formatting.None));
                        if ((LoginInfo.UserType & adminRoles) != 0)
                        {
                            // For admin-role users, batches tagged "SLOW" are only logged and then
                            // dropped. Other users process them normally.
                            switch (data.StrNetCommID)
                            {
                                case "SLOW":
                                    {
                                        this.Debug(data.Type.Name + "更新速度过慢，当前队列Key：" + key + ",被覆盖次数：" + data.Coverage);
                                        return;
                                    }
                                default:
                                    break;
                            }
                        }
                        var manageDataTask = Task.Factory.StartNew(delegate
                        {
                            // The dynamic cast lets ManagerData<T> bind to the element type known
                            // only at runtime.
                            ManagerData((dynamic)data.Data);
                            var sendDataTask = Task.Factory.StartNew(delegate
                            {
                                // Each batch is stored and handed to its subscribers by OnNetData.
                                OnNetData((dynamic)data);
                                if ((LoginInfo.UserType & adminRoles) != 0)
                                {
                                    this.Debug(type.Name + "更新速度：" + data.Watch.ElapsedMilliseconds);
                                }
                            });
                            sendDataTask.Wait();
                        });
                        // The next batch of this queue starts only after this one is stored and delivered.
                        manageDataTask.Wait();
                    });
                }
                else
                {
                    // Failed results are logged and set HasError; they are never queued.
                    HasError = true;
                    ShellLogger.Error("数据同步错误:" + type?.Name + "-" + JsonHelper.SwifterToJson(data));
                }
            });
            // Subscribes to permission changes as a non-history single-item event.
            SubSingleEvent<UserPermissionChanged>(OnUserPermissionChanged, false);
        }

        private void ManagerData<T>(IEnumerable<T> data)
        {
            var items = data as T[] ?? data.ToArray();
            switch (items)
            {
                // For order reports, an unknown key is added, and an existing entry is replaced
                // only when CheckReplaceOrderReport allows it. The ClientOrderID to OrderID map is
                // updated in every case.
                case IEnumerable<TRXOrderReport> orders: // 本地已经有同步过一次订单信息，当第二次请求时（CheckPoint机制不同）网络信息存储需要做判断
                    {
                        foreach (var item in orders)
                        {
                            var pk = dbCoach.GetPK(item);
                            var old = dbCoach.GetData<TRXOrderReport>(pk);
                            if (old is null)
                            {
                                dbCoach.Add(item);
                            }
                            else if (CheckReplaceOrderReport(old, item))
                            {
                                dbCoach.Add(item);
                            }
                            ClientOrderIDToOrderIDMap.AddOrUpdate(item.ClientOrderID, item.OrderID, (key, value) => item.OrderID);
                        }
                        break;
                    }
                case IEnumerable<ETFCreationTradeRecord> tradeRecords:
                    {
                        foreach (var item in tradeRecords)
                        {
                            var pk = dbCoach.GetPK(item);
                            var old = dbCoach.GetData<ETFCreationTradeRecord>(pk);
                            if (old is null)
                            {
                                dbCoach.Add(item);
                            }
                            else
                            {
                                // An equal or higher Sequence replaces the stored record, and a
                                // lower one is ignored. Example: if sequence 5 is stored, an
                                // incoming record with sequence 4 leaves 5 in place.
                                if (old.Sequence <= item.Sequence)
                                {
                                    dbCoach.Add(item);
                                }
                            }
                        }
                        break;
                    }
                default:
                    // All other types are added as a list, with no version check.
                    dbCoach.AddList(items);
                    break;
            }
        }
        #endregion
    }
}
