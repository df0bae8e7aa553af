/*
 * Applies one incoming server message to the in-memory store and turns it into follow-up work:
 * persistence, extra requests, subscriber callbacks and startup progress. OnNetData<T> first
 * checks that the message is a registered type. It then stores the rows by DataOp, or by a
 * per-type branch when DataOp is null, and may fire further HttpChannel queries. Last it notifies
 * delayed whole-type listeners, transform listeners and per-item listeners. Order and trade report
 * lists are mutated under orderlocker and tradelocker. The Types dictionary counts down the last
 * pages still expected during startup, and OnTypesChanged reports each step.
 */
using Chloe;
using Chloe.Annotations;
using Chloe.SQLite;
using com.dalbevan.galretra.mdapi;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using UserType = GALRETRA.UI.Structs.UserType;
using GALRETRA.UI.Structs.Units;
using GALRETRA.UI.Utility;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Swifter.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;



namespace GALRETRA.UI.Framework
{
    public partial class DataCoach: BaseViewModel, IDisposable
    {
        /// <summary>
        /// 初始数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        public void OnNetData<T>(NetData<List<T>> obj) where T : class
        {
            // The Type object of T is also the lock that serializes per-item callbacks for this
            // type in the background task further down.
            var type = typeof(T);
            // A message without a Type or Data skips all storing and notifying, but it can still
            // count down the startup bookkeeping at the end of the method.
            if(obj.Type!= null && obj.Data!= null){
                // While Types still holds pending startup types, listeners get only the rows that
                // CompareGetNewItems returns against the store. Once Types is empty, every row of
                // the message is passed on.
                IEnumerable<T> newItems = Types.Count == 0 ? obj.Data : dbCoach.CompareGetNewItems(obj.Data);
                // Types registered in dataTypes or mapped in messageTransform are stored here. Any
                // other type only reaches the cancel-reject branch below.
                if (dataTypes.ContainsKey(type) || messageTransform.ContainsKey(type))
                {
                //实现了接口再取
                var ptype = type.GetInterface("IPinYin") != null;

                // Only rows of types that implement IPinYin go through CheckPinYin, and this
                // happens before anything stores them.
                if (ptype) {
                    foreach (var item in obj.Data) {
                        CheckPinYin(item);
                    }
                }

                // Types marked with the Chloe Table attribute are also written to SQLite. This
                // runs even for history messages and empty lists, which are filtered out only by
                // the next check.
                if (System.Attribute.GetCustomAttribute(type,typeof(TableAttribute))!= null) {
                    SaveSqlite(obj);
                }

                // History messages and empty lists skip all in-memory updating and follow-up
                // requests. Startup bookkeeping and the listener steps below still run for them.
                if (obj.IsHistory == false && obj.Data != null && obj.Data.Any()) {
                    // Once the final page of the stock list arrives, common security market data
                    // info is requested from the epoch onward. This runs whatever the DataOp is.
                    if (type == typeof(EX_Stock) && obj.IsLast) { 
                        HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryCommonSecurityMareketDataInfo, new DateTime(1970, 1, 1),false);
                    }
                    //DataOp不为空的情况处理
                    if (obj.DataOp != null)
                    {
                        // Only types in dataTypes take part in the DataOp switch. A type that is
                        // reachable only through messageTransform stores nothing when DataOp is
                        // set.
                        if (dataTypes.ContainsKey(type) && obj.DataOp != null)
                        {
                            switch (obj.DataOp.Value)
                            {
                                // A plain query answer changes nothing in the store. It still
                                // reaches the delayed and per-item notifications below.
                                case DataOp.QUYP://查询后的应答
                                    break;
                                // Adds and partial or full updates all go through ManagerData, the
                                // same upsert path.
                                case DataOp.ADD:
                                case DataOp.ADDALL:
                                    ManagerData(obj.Data);
                                    break;
                                // Deletions remove the received rows from the store through
                                // RemoveList.
                                case DataOp.DEL:
                                    RemoveList(obj.Data);
                                    break;
                                case DataOp.UPDF:
                                case DataOp.UPDP:
                                    ManagerData(obj.Data);
                                    break;
                                case DataOp.QUYF://订阅、强制查询后恢复初始化数据
                                    // A forced or subscription query that carries a non-empty
                                    // Source without "DataCoach" leaves the switch here, so its
                                    // rows are never handed to ManagerData.
                                    // "DataCoach_UserAccount" passes this check because it
                                    // contains "DataCoach".
                                    if (!obj.Source.IsEmpty() && !obj.Source.Contains("DataCoach"))
                                        break;
                                    // Each product's real NAV is requested as soon as its
                                    // product row arrives.
                                    if (type == typeof(CsrProduct)) {
                                        foreach(var p in obj.Data.Cast<CsrProduct>())
                                            HttpChannel.QueryRealNavRequestOrBuilder(p.ProductID, p.CustomerID);
                                    }
                                    // Users without any adminRoles bit load their related data in
                                    // a chain. Accounts tagged "DataCoach" request their products,
                                    // customers and shareholders, all de-duplicated by ID, plus
                                    // one ETF creation record query per distinct account.
                                    if (type == typeof(CsrAccount) && (LoginInfo.UserType & adminRoles) == 0) {
                                        if (obj.Source == "DataCoach")
                                        {
                                            HttpChannel.GetCsrProduct(
                                                (from i in obj.Data.Cast<CsrAccount>() select i.ProductID).Distinct().ToList(), "DataCoach");
                                            HttpChannel.GetCsrCustomer(
                                                (from i in obj.Data.Cast<CsrAccount>() select i.CustomerID).Distinct().ToList(), "DataCoach");
                                            HttpChannel.GetCsrShareHolder((from i in obj.Data.Cast<CsrAccount>() select i.AccountID).Distinct().ToList(), "DataCoach");
                                            foreach (var acc in (from i in obj.Data.Cast<CsrAccount>() select i.AccountID).Distinct())
                                            {
                                                HttpChannel.QueryETFCreationRecord(acc);
                                            }
                                        }
                                        else if (obj.Source == "DataCoach_UserAccount")
                                        {
                                            // The user-account source only needs shareholder data.
                                            // It is re-tagged "DataCoach" so that its answer
                                            // passes the Source check above.
                                            HttpChannel.GetCsrShareHolder((from i in obj.Data.Cast<CsrAccount>() select i.AccountID).Distinct().ToList(), "DataCoach");
                                        }
                                    }
                                    // For non-admin users, the row whose UserID equals the login
                                    // name supplies the display name. If there is no such row,
                                    // CheckSiteInfo receives null and LoginInfo.Name becomes null.
                                    if (type == typeof(CsrUser) && (LoginInfo.UserType & adminRoles) == 0) {
                                        var user = obj.Data.Cast<CsrUser>().FirstOrDefault(i => i.UserID == LoginInfo.UserName);
                                        CheckSiteInfo(user);
                                        LoginInfo.Name = user?.UserName;
                                    }
                                    // Admin logins take their display name from the system user
                                    // table instead of the customer user table.
                                    if (type == typeof(SysUser) && (LoginInfo.UserType & adminRoles) != 0)
                                        LoginInfo.Name = obj.Data.Cast<SysUser>().FirstOrDefault(i => i.UserID == LoginInfo.UserName)?.UserName;
                                    // Each distinct risk type code triggers a request for its risk
                                    // templates.
                                    if (type == typeof(RskType)) {
                                        HttpChannel.GetRskTemplate((from i in obj.Data.Cast<RskType>() select i.TypeCode).Distinct().ToList(), "DataCoach");
                                    }
                                    if (type == typeof(SysConfig))
                                    {
                                        // The site check pairs the first config row with the
                                        // logged-in user as the store holds it now, so the user
                                        // may still be missing if CsrUser has not arrived yet.
                                        CheckSiteInfo(GetData<CsrUser>().FirstOrDefault(i => i.UserID == LoginInfo.UserName), obj.Data.Cast<SysConfig>().FirstOrDefault());
                                    }
                                    // The rows are stored only after the lookups above, so the
                                    // stock count check below already sees this page.
                                    ManagerData(obj.Data);
                                    if (type == typeof(EX_Stock) && obj.IsLast)
                                    {
                                        AppLog.ManageLogger.Info("对证券信息数量进行校对");
                                        var dbSotck = GetData<EX_Stock>().ToArray();
                                        // After the last stock page is stored, the count in memory
                                        // is compared with TotalCount from the server. A shortfall
                                        // triggers one more full stock query.
                                        if (dbSotck.IsNullOrEmpty() || dbSotck.Length < obj.TotalCount)
                                        {
                                            AppLog.ManageLogger.Info($"证券信息缺失尝试补足,内存数量{dbSotck.Length},服务端数量{obj.TotalCount}");
                                            // The counter is compared before it is decremented.
                                            // With retryTimes_Stock at 2, the first two shortfalls
                                            // re-query, and the third sees 0, logs and stops.
                                            if (0 >= retryTimes_Stock--)
                                            {
                                                AppLog.ManageLogger.Info($"已经超过自动补足证券信息次数");
                                                break;
                                            }
                                            HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryCommonSecurity, new DateTime(1970, 1, 1), false);
                                        }
                                        else
                                        {
                                            AppLog.ManageLogger.Info($"与服务器证券信息数量相同,内存数量{dbSotck.Length},服务端数量{obj.TotalCount}");
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                        else if (type == typeof(MarketData))
                        {
                            // This branch and every type branch after it pair with the "DataOp !=
                            // null" test, so they only handle messages whose DataOp is null.
                            var lst = obj.Data.Cast<MarketData>().ToList();
                            // Quotes are stored wrapped in DateTimable rather than as bare
                            // MarketData.
                            ManagerData(lst.ConvertAll(i => new DateTimable<MarketData>() { Data = i }));
                            foreach (var item in lst)
                            {
                                
                                // The stock key is "Symbol.Market". A matching stock gets this
                                // quote attached as its latest MarketData.
                                var stock = GetStock(item.Symbol + "." + item.Market);
                                if (stock != null)
                                {
                                    stock.MarketData = item;
                                }
                                var stockKey = item.Symbol + "." + item.Market;

                                // Per-symbol subscribers are called synchronously on this thread.
                                // Each subscriber's key delegate is evaluated on every quote and
                                // compared case-insensitively, and a null key never matches.
                                foreach (var sub in subMarketDatas)
                                {
                                    if (sub.Key.Invoke()?.ToLower() == stockKey.ToLower())
                                        sub.Value.Invoke(item);
                                }

                                // A stock is taken off the suspended list in the background once a
                                // quote shows it trading and its exchange not closed. It is then
                                // saved back to the durable database as not suspended.
                                Task.Run(() =>
                                {
                                    if (StopStocks.IsEmpty())
                                        return;
                                    if (!item.IsStop() && item.ExchangeStatus != ExchangeStatus.Close)
                                        if (StopStocks.TryRemove(item.Symbol + "." + item.Market, out var sec))
                                        {
                                            sec.IsSuspended = false;
                                            SqliteHelper.Instance(DBFileType.Durable).Update<EX_Stock>(sec);
                                        }
                                });
                                // Subscribers to all quotes run on a background task. An exception
                                // ends the loop for that quote and is only logged.
                                Task.Run(() =>
                                {
                                    try
                                    {
                                        foreach (var sub in subAllMarketDatas)
                                        {
                                            sub.Value.Invoke(item);
                                        }
                                    }
                                    catch (Exception e) { AppLog.TradeLogger.Error(e.Message); }
                                });
                            }
                            // Quotes return here, so they skip the delayed, transform and per-item
                            // notifications and the startup countdown.
                            return;
                        }
                        else if(type == typeof(ETFArbMarketData)){
                            var lst= obj.Data.Cast<ETFArbMarketData>().ToList();
                            // ETF arbitrage quotes are added to the store directly through
                            // dbCoach, not through ManagerData.
                            dbCoach.AddList(lst.ConvertAll(i => new DateTimable<ETFArbMarketData>() { Data = i }));
                            foreach (var item in lst)
                            {
                                foreach (var sub in subETFArbMarketDatas)
                                {
                                    var sec = sub.Key.Invoke();
                                    if (sec != null) {
                                        // A subscriber matches when the quote's symbol contains
                                        // the security's symbol and the market names are equal
                                        // apart from case. A null symbol becomes "", which every
                                        // symbol contains.
                                        if (item.Symbol.Contains(sec.Symbol ?? "") && sec.Destination.GetMarketName().ToUpper() == item.Market.ToUpper())
                                            sub.Value.Invoke(item);
                                    }
                                }
                            }
                            // Like plain quotes, ETF arbitrage quotes return before the later
                            // notifications and the startup countdown.
                            return;
                        }
                        else if (type == typeof(TRXOrderReportList))
                        {
                            // Batches of order reports rebuild the order tree under orderlocker,
                            // so these updates do not interleave with the single-report branch and
                            // the cancel rejects. Batches flagged HasError are skipped whole.
                            lock (orderlocker)
                            {
                                foreach (var report in obj.Data.Cast<TRXOrderReportList>())
                                {
                                    if (!report.HasError)
                                    {
                                        // The OrderInfo list is read before this batch's orders
                                        // are added. Only these entries get their children
                                        // re-sorted and re-added below.
                                        var list = GetDataList<OrderInfo>();
                                        foreach (var order in report.Orders)
                                        {
                                            var oinfo = OrderInfo.UpdateOrder(order);
                                            // The mapping from client order ID to server order ID
                                            // is overwritten whenever a later report repeats the
                                            // same ClientOrderID.
                                            ClientOrderIDToOrderIDMap.AddOrUpdate(order.ClientOrderID, order.OrderID, (key, value) => order.OrderID);
                                            dbCoach.Add(oinfo);
                                        }
                                        foreach (var ord in list)
                                        {
                                            // Children are re-sorted newest first by OrderTime and
                                            // wrapped in a dispatcher-aware collection for the UI.
                                            ord.Children = (from i in ord.Children orderby i.TRXOrderReport.OrderTime descending select i).ToDispatcherObservableCollection();
                                        }
                                        dbCoach.AddList(list);

                                        // The first batch creates the single stored report list
                                        // and rebuilds orderReportDic from scratch. ToDictionary
                                        // throws if one batch repeats an OrderID.
                                        if (GetDataList<TRXOrderReportList>().IsEmpty())
                                        {
                                            Add(new TRXOrderReportList() { Orders = new List<TRXOrderReport>(report.Orders) });
                                            foreach (var item in report.Orders)
                                            {
                                                OrderReportMap.TryAdd(item.OrderID, item);
                                            }
                                            orderReportDic = new ConcurrentDictionary<long, TRXOrderReport>(report.Orders.ToDictionary(i => i.OrderID, i => i));
                                        }
                                        else
                                        {
                                            // Later batches append to every stored list.
                                            // OrderReportMap.TryAdd keeps the first report seen
                                            // for an order ID, while orderReportDic takes the
                                            // newest.
                                            foreach (var item in GetDataList<TRXOrderReportList>())
                                            {
                                                item.Orders.AddRange(report.Orders);
                                                foreach (var itemOrder in report.Orders)
                                                {
                                                    OrderReportMap.TryAdd(itemOrder.OrderID, itemOrder);
                                                }
                                            }
                                            foreach (var kp in report.Orders.ToDictionary(i => i.OrderID, i => i))
                                            {
                                                orderReportDic.AddOrUpdate(kp.Key, kp.Value, (k, value) => kp.Value);
                                            }
                                        }
                                    }
                                }
                            }
                            
                        }
                        else if (type == typeof(TRXOrderReport))
                        {
                            // Each single report refreshes its OrderInfo. OrderInfo listeners get
                            // a fresh copy from ToNewOrderInfo, so they never share the stored
                            // instance.
                            foreach (var item in obj.Data.Cast<TRXOrderReport>())
                            {
                                OrderInfo info = OrderInfo.UpdateOrder(item);
                                if(info!= null)
                                {
                                    // Listeners are chosen by whether the message is history. A
                                    // listener that throws is logged and does not stop the others.
                                    var actions = GetSingleActions<OrderInfo>(obj.IsHistory)?.ToArray();
                                    if (actions != null && actions.IsEmpty() == false)
                                    {
                                        foreach (var action in actions)
                                        {
                                            try { action(info.ToNewOrderInfo(), obj.DataOp); }
                                            catch (Exception e) { AppLog.ShellLogger.Error(e); }
                                        }
                                    }
                                }
                                dbCoach.Add(info);
                            }

                            // Single reports need a report list to land in, so an empty one is
                            // created if none exists yet.
                            if ( GetDataList<TRXOrderReportList>().IsEmpty())
                            {
                                Add(new TRXOrderReportList() { Orders = new List<TRXOrderReport>() });
                            }

                            // Where one message carries an order twice, its last report wins.
                            foreach (var kp in obj.Data.Cast<TRXOrderReport>().GroupBy(i => i.OrderID).ToDictionary(g => g.Key, g => g.Last()))
                            {
                                // Basket orders that arrive without a client basket ID inherit it
                                // from the report already held for the same OrderID, if there is
                                // one.
                                if (kp.Value.BasketID > 0 && kp.Value.ClientBasketID == 0)
                                {
                                    var rep = GetOrderReport(kp.Value.OrderID);
                                    if (rep != null)
                                    {
                                        kp.Value.ClientBasketID = rep.ClientBasketID;
                                    }
                                }

                                // orderReportDic always keeps the newest report per OrderID.
                                orderReportDic.AddOrUpdate(kp.Key, kp.Value, (k, value) => kp.Value);
                            }

                            // The stored list swaps out an order's old report for the new one,
                            // matched by OrderID through OrderReportMap. ManagerData is called
                            // once for each stored list.
                            foreach (var item in GetDataList<TRXOrderReportList>())
                            {
                                ManagerData(obj.Data.Cast<TRXOrderReport>());
                                foreach (var itemOrder in obj.Data.Cast<TRXOrderReport>())
                                {
                                    // The old report is removed by reference, so the map and the
                                    // list must hold the same instance. That holds because both
                                    // are filled from the same object.
                                    if (OrderReportMap.TryRemove(itemOrder.OrderID, out var oldOrder))
                                        lock (orderlocker)
                                        {
                                            item.Orders.Remove(oldOrder);
                                        }
                                    OrderReportMap.TryAdd(itemOrder.OrderID, itemOrder);
                                    lock (orderlocker)
                                    {
                                        item.Orders.Add(itemOrder);
                                    }
                                }
                            }
                        }
                        else if (type == typeof(TRXTradeReportList))
                        {
                            // tradelocker guards the trade lists, so batch and single trade
                            // reports do not append at the same time.
                            lock (tradelocker)
                            {
                                foreach (var report in obj.Data.Cast<TRXTradeReportList>())
                                {
                                    if (!report.HasError)
                                    {
                                        if (GetDataList< TRXTradeReportList>().IsEmpty())
                                        {
                                            //成交回报只更新一次
                                            Add(new TRXTradeReportList() { Trades = report.Trades });
                                        }
                                        else
                                            foreach (var item in GetDataList<TRXTradeReportList>())
                                            {
                                                // Later batches append their trades to every stored
                                                // list. Batches flagged HasError are ignored.
                                                item.Trades.AddRange(report.Trades);
                                            }
                                    }
                                }
                            }
                        }
                        else if (type == typeof(TRXTradeReport))
                        {
                            // The empty list is created outside tradelocker. The append below
                            // takes the lock.
                            if (GetDataList<TRXTradeReportList>().IsEmpty())
                            {
                                Add(new TRXTradeReportList() { Trades = new List<TRXTradeReport>() });
                            }
                            lock (tradelocker)
                            {
                                foreach (var item in GetDataList<TRXTradeReportList>())
                                {
                                    item.Trades.AddRange(obj.Data.Cast<TRXTradeReport>().ToList());
                                }
                            }
                        }
                        else if (type == typeof(TRXCollateralOrderReportList))
                        {
                            // Collateral order batches follow the trade-list pattern: the first
                            // one becomes the stored list and later ones append. These branches
                            // take no lock.
                            foreach (var item in obj.Data.Cast<TRXCollateralOrderReportList>())
                            {
                                if (!item.HasError)
                                {
                                    if (GetDataList<TRXCollateralOrderReportList>().IsEmpty())
                                    {
                                        Add(new TRXCollateralOrderReportList() { Orders = item.Orders });
                                    }
                                    else
                                        foreach (var obji in GetDataList<TRXCollateralOrderReportList>())
                                        {
                                            obji.Orders.AddRange(item.Orders);
                                        }
                                    // Each batch's orders are also stored individually through
                                    // ManagerData.
                                    ManagerData(item.Orders);
                                }
                            }
                        }
                        else if (type == typeof(TRXCollateralOrderReport))
                        {
                            // Single collateral reports ensure that a stored list exists. Their
                            // rows go through ManagerData once per stored list, and the list's
                            // Orders is left unchanged.
                            if (GetDataList<TRXCollateralOrderReportList>().IsEmpty())
                            {
                                Add(new TRXCollateralOrderReportList() { Orders = new List<TRXCollateralOrderReport>() });
                            }
                            foreach (var item in GetDataList<TRXCollateralOrderReportList>())
                            {
                                ManagerData(obj.Data.Cast<TRXCollateralOrderReport>());
                            }
                        }
                        else if (type == typeof(CommonSecurityMarketDataInfo))
                        {
                            // The previous close, low limit and high limit are copied onto
                            // matching in-memory stocks by SymbolWithSuffix. Infos for unknown
                            // stocks are dropped.
                            var lst = obj.Data.Cast<CommonSecurityMarketDataInfo>().Select(i => {
                                var s = GetStock(i.SymbolWithSuffix);
                                if (s == null)
                                    return null;
                                s.PreClosePrice = i.PreClose;
                                s.LowLimit = i.LowLimit;
                                s.HighLimit = i.HighLimit;
                                return s;
                            }).Where(i => i != null).ToArray();

                            // The updated stocks are written to the durable database on a
                            // background task. Failures are only logged.
                            Task.Run(() =>
                            {
                                try
                                {
                                    SqliteHelper.Instance(DBFileType.Durable).UpdateList(lst, false);
                                }
                                catch (Exception ex)
                                {
                                    AppLog.ShellLogger.Error(ex);
                                }
                            });
                        }
                        else
                        {
                            // Any other registered type with a null DataOp is simply upserted
                            // through ManagerData.
                            ManagerData(obj.Data);
                        }
                }
                    // A whole-type listener gets a delegate, not a snapshot, so the data is read
                    // from dbCoach when the delayed notification fires.
                    DelayNotification<Func<IEnumerable<T>>> delay = GetDelayNofityList<T>();//负责通知整个类型的数据
                    //更新数据，条件是types包含当前消息类型
                    if (dbCoach.Contains<T>())
                    {
                        delay.Value = () => dbCoach.GetDatas<T>();
                    }

                    Type futureType;
                    if (messageTransform.TryGetValue(type, out futureType))
                    {
                        // For a mapped type, the delegate reads the target type's rows cast to T.
                        // This replaces the delegate set just above.
                        delay.Value = () => dbCoach.GetDataList(futureType).Cast<T>();
                    }
                }
                else if (type == typeof(TRXOrderCancelReject))
                {
                    // A cancel reject is not stored itself. It patches the status and error text
                    // of matching reports under orderlocker.
                    lock (orderlocker)
                    {
                        // Reports are matched by both BasketID and OrderID in the first stored
                        // report list only. If no list exists, reports is null and nothing
                        // changes.
                        var reports = dbCoach.GetDataList<TRXOrderReportList>().FirstOrDefault()?.Orders.Where(i => obj.Data.Cast<TRXOrderCancelReject>().Any(item => i.BasketID == item.BasketID && i.OrderID == item.OrderID)).ToArray();
                        foreach (var reject in obj.Data.Cast<TRXOrderCancelReject>())
                        {
                            if (reports != null)

                                foreach (var report in reports.Where(r => r.BasketID == reject.BasketID && r.OrderID == reject.OrderID))
                                {
                                    report.OrderStatus = reject.OrderStatus;
                                    report.ErrorMessage = reject.ErrorMessage;
                                    // After the status is patched, the order's OrderInfo is
                                    // refreshed from the report.
                                    var oinfo = OrderInfo.UpdateOrder(report);
                                }
                        }
                    }
                }
                
                //必须返回实际类型item转换类型的数据，子线程里面的数据等回调的时候修改不管用
                if (messageTransform.ContainsKey(type) && messageTransformData.ContainsKey(obj.Data)) {
                    // Converted items, keyed by this message's data list, go to listeners of the
                    // target type. Each listener is called once per converted item through
                    // DynamicInvoke, and exceptions are logged.
                    var actions = GetSingleActions(messageTransform[type], obj.IsHistory)?.ToArray();
                    if (actions != null && actions.IsEmpty() == false)
                    {
                        foreach (var action in actions)
                        {
                            foreach(var trans in messageTransformData[obj.Data])
                            {
                                try { action.DynamicInvoke(trans, obj.DataOp); }
                                catch (Exception e) { AppLog.ShellLogger.Error(e); }
                            }
                        }
                    }
                    // The entry is removed after use, so the converted items are delivered only
                    // once for this data list.
                    messageTransformData.Remove(obj.Data);
                }
                //计算数据//单个回调

                
                var _singActions = GetSingleActions<T>(obj.IsHistory)?.ToArray();//通知给订阅了的客户端

                if (_singActions != null)//挪前会出错
                {
                    // Per-item listeners run on a background task, so the caller does not wait for
                    // them. An exception stops the remaining calls for this message and is logged.
                    Task.Run(() =>
                    {
                        try
                        {
                            // Locking on the Type object makes callback runs for the same T take
                            // turns across messages.
                            lock (type)
                            {
                                // newItems is turned into an array once, so a lazy result is not
                                // enumerated again for each listener.
                                var nis = newItems as T[] ?? newItems.ToArray();
                                foreach (var action in _singActions)
                                {
                                    foreach (var item_n in nis)
                                    {
                                        action(item_n, obj.DataOp);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            AppLog.ShellLogger.Error(e);
                        }
                    });
                }
            }
            //初始化的Markdata信息
            if (IsCompletedInit !=0 && 
                obj.IsLast && Types.ContainsKey(type))
            {
                // Startup bookkeeping counts only last pages of types still pending in Types, and
                // only while IsCompletedInit is non-zero. While it equals 1, each such page
                // re-snapshots all primary keys and rebuilds StopStocks from the suspended stocks,
                // keyed by MdSymbol.
                if (IsCompletedInit == 1)
                {
                    initedPKHashMap = dbCoach.GetAllPKs();
                    StopStocks =new ConcurrentDictionary<string, EX_Stock>( GetData<EX_Stock>().Where(i=>i.IsSuspended).ToDictionary(i=>i.MdSymbol,i=>i));
                }
                    
                // A type can expect several last pages. With a count of 2, the first last page
                // lowers it to 1 and the second removes the type.
                if (Types[type].Count == 1)
                {
                    Types.TryRemove(type, out _);
                }
                else
                    Types[type].Count--;

                // If only the connection status notice type is still pending, startup counts as
                // finished and Types is emptied.
                if(Types.Count == 1 && Types.ContainsKey(typeof(TRXTradeUnitConnStatusNotice)))
                {
                    Types.Clear();
                }

                // Listeners get the number of pending types after each step, together with
                // HasError.
                OnTypesChanged?.Invoke(Types.Count, HasError);

            }
        }
    }
}
