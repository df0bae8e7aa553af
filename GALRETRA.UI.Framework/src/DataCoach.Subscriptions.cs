/*
 * Registers and removes callbacks for quotes, fund reference-NAV quotes, list events and
 * single-item events, holding each callback in the class's keyed collections until it is
 * unsubscribed. The quote subscribe methods store the callback under a selector function, then run
 * the selector once and push any cached value at once, so the caller does not wait for the next
 * update. SubEvent also registers the data type and replays the list already held by dbCoach.
 * Unsubscribe methods look entries up by their callback and remove them by key. QueryUserInfo
 * either requests CSR data for permitted accounts or drops the CSR types from Types.
 */
using com.dalbevan.galretra.mdapi;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Framework.Units.DBCoachHelper;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Swifter.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 数据仓库
    /// </summary>
    public partial class DataCoach : BaseViewModel, IDisposable
    {
        /// <summary>
        /// 查询账户信息
        /// </summary>
        private void QueryUserInfo()
        {
            // A user qualifies if any account grants Query, Trade or Approval; only those
            // account keys are sent for loading.
            var account = LoginInfo.AccountPermission?.Where(i => i.Value.Contains(j => j == Permission.Query || j == Permission.Trade || j == Permission.Approval)).Select(i => i.Key).ToList();
            if (!account.IsEmpty())
            {
                // 加载CSR数据
                HttpChannel.GetCsrAccount(account, "DataCoach");
            }
            else
            {
                // The removed values are not used; removing the four CSR types discards any
                // pending entries for customers, accounts, products and shareholders.
                WaitLogin waitLogin;

                // 清除CSR数据
                Types.TryRemove(typeof(CsrCustomer), out waitLogin);
                Types.TryRemove(typeof(CsrAccount), out waitLogin);
                Types.TryRemove(typeof(CsrProduct), out waitLogin);
                Types.TryRemove(typeof(CsrShareHolder), out waitLogin);
            }
        }

        /// <summary>
        /// 订阅所有行情
        /// </summary>
        /// <param name="action"></param>
        public void SubAllMarketData(Action<MarketData> action)
        {
            // Subscribers are matched by delegate equality; each one gets its own free key,
            // starting from the delegate's hash code.
            if (!subAllMarketDatas.Any(i => action.Equals(i.Value)))
            {
                // Example: if the hash code is 100 and key 100 already holds another delegate,
                // TryAdd fails and the loop tries 101, then 102, until a free key is found.
                int key = action.GetHashCode();
                while (!subAllMarketDatas.TryAdd(key, action))
                {
                    key++;
                }
            }
        }

        /// <summary>
        /// 订阅基金实时参考净值行情
        /// </summary>
        /// <param name="func"></param>
        /// <param name="action"></param>
        public void SubETFArbMarketData(Func<EX_ETFSecurity> func, Action<ETFArbMarketData> action)
        {
            // The selector function is the key, so calling again with the same func keeps the
            // first action, although the action passed now still gets the initial push below.
            if (!subETFArbMarketDatas.ContainsKey(func))
            {
                subETFArbMarketDatas.TryAdd(func, action);
            }

            // A null security leaves the subscription in place but skips the initial push.
            EX_ETFSecurity item = func();
            if (item == null)
            {
                return;
            }

            ETFArbMarketData marketData = GetETFArbMarketData(item.MdFundID);
            if (marketData != null)
            {
                action(marketData);
            }
        }

        /// <summary>
        /// 订阅事件
        /// </summary>
        /// <param name="action"></param>
        public void SubEvent<T>(Action<List<T>> action)
        {
            // The dictionary serves as a set of handlers: the 0 value is never read, and adding
            // the same delegate twice has no effect.
            actions.TryAdd(action, 0);

            Type type = typeof(T);

            if (!dataTypes.ContainsKey(type))
            {
                // Each type is added once, with DBFileType.None and a null second argument.
                dataTypes.Add(type, new DataTypeObject(DBFileType.None, null));
            }

            if (dbCoach.Contains<T>())
            {
                // OrderInfo lists are mapped through ToNewOrderInfo and cast back to T before they
                // are handed over; every other type is passed exactly as dbCoach holds it.
                action(type != typeof(OrderInfo) ? dbCoach.GetDataList<T>() : dbCoach.GetDataList<OrderInfo>().Select(i => i.ToNewOrderInfo()).Cast<T>().ToList());
            }
        }

        /// <summary>
        /// 订阅行情
        /// </summary>
        /// <param name="func"></param>
        /// <param name="action"></param>
        public void SubMarketData(Func<string> func, Action<MarketData> action)
        {
            if (!subMarketDatas.ContainsKey(func))
            {
                subMarketDatas.TryAdd(func, action);
            }

            string symbol = func();
            // An empty symbol keeps the registration but pushes nothing now.
            if (symbol.IsEmpty())
            {
                return;
            }

            MarketData marketData = GetMarketData(symbol);
            if (marketData != null)
            {
                action(marketData);
            }
        }

        /// <summary>
        /// 订阅事件
        /// </summary>
        /// <param name="action"></param>
        public void SubSingleEvent<T>(Action<T, DataOp?> action, bool isHistory = false)
        {
            Type type = typeof(T);

            // Handlers are grouped per type. The bool holds the isHistory flag, and re-adding a
            // handler keeps its first flag, because TryAdd does not overwrite.
            if (singleActions.TryGetValue(type, out ConcurrentDictionary<Delegate, bool> concurrentDictionary))
            {
                concurrentDictionary.TryAdd(action, isHistory);
            }
            else
            {
                // The first handler for a type creates that type's inner dictionary.
                concurrentDictionary = new ConcurrentDictionary<Delegate, bool>();
                concurrentDictionary.TryAdd(action, isHistory);

                singleActions.TryAdd(type, concurrentDictionary);
            }
        }

        /// <summary>
        /// 取消订阅所有市场行情
        /// </summary>
        /// <param name="action"></param>
        public void UnSubAllMarketData(Action<MarketData> action)
        {
            // Removal finds the entry whose delegate equals the one passed, as SubAllMarketData
            // does.
            var keyValue = subAllMarketDatas.FirstOrDefault(i => action.Equals(i.Value));
            // With no match, FirstOrDefault returns a default pair whose Value is null, which
            // marks "not found".
            if (keyValue.Value != null)
            {
                subAllMarketDatas.TryRemove(keyValue.Key, out _);
            }
        }

        public void UnSubETFArbMarketData(Action<ETFArbMarketData> onMarketData)
        {
            var keyValue = subETFArbMarketDatas.FirstOrDefault(i => i.Value == onMarketData);
            // Only the first func found for this action is removed, so the same action registered
            // under other funcs stays subscribed.
            if (keyValue.Key != null)
            {
                subETFArbMarketDatas.TryRemove(keyValue.Key, out _);
            }
        }

        /// <summary>
        /// 取消订阅事件
        /// </summary>
        /// <param name="action"></param>
        public void UnSubEvent<T>(Action<List<T>> action)
        {
            if (actions.ContainsKey(action))
            {
                actions.TryRemove(action, out _);
            }
        }

        /// <summary>
        /// 取消订阅市场行情
        /// </summary>
        /// <param name="onMarketData"></param>
        public void UnSubMarketData(Action<MarketData> onMarketData)
        {
            var keyValue = subMarketDatas.FirstOrDefault(i => i.Value == onMarketData);
            if (keyValue.Key != null)
            {
                subMarketDatas.TryRemove(keyValue.Key, out _);
            }
        }

        /// <summary>
        /// 取消订阅事件
        /// </summary>
        /// <param name="action"></param>
        public void UnSubSingleEvent<T>(Action<T, DataOp?> action)
        {
            Type type = typeof(T);

            if (!singleActions.TryGetValue(type, out ConcurrentDictionary<Delegate, bool> concurrentDictionary))
            {
                return;
            }

            // An unknown handler returns with no change; the removed isHistory value is not used.
            if (!concurrentDictionary.TryRemove(action, out bool isHistory))
            {
                return;
            }

            if (concurrentDictionary.Count > 0)
            {
                return;
            }

            // The type's entry is dropped once its last handler is gone, so no empty group is left
            // behind.
            singleActions.TryRemove(type, out _);
        }
    }
}
