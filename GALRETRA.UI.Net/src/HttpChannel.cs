/*
 * Builds add requests for organisation, exchange reference-data and operator records, logs them,
 * and sends them through the shared static Client. Each Add method calls GetKey with the record,
 * DataOp.ADD, a JsonMsgNames entry and isShow true. It wraps the record and the returned Key in a
 * JsonReqMsg, logs it, and calls SendJsonRequest under the returned MsgFullName; none returns a
 * value. The two user methods first replace the record's Password with Client.Connection.Encrypt
 * and log no payload. Static state also holds an ETF subscription set and a market-data
 * subscription map, which a 200 ms notifier logs under syncObject.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using com.dalbevan.galretra.mdapi;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Swifter.Json;

namespace GALRETRA.UI.Net
{
    /// <summary>
    /// 通讯频道HttpChannel，对整个WebApi的调用封装
    /// </summary>
    public partial class HttpChannel
    {
        /// <summary>
        /// Shared by every method in this file and assigned elsewhere; each Add method dereferences
        /// it, so it must be set before the first call or the call throws NullReferenceException.
        /// </summary>
        public static UIClient Client;
        /// <summary>
        /// Process-wide dictionary keyed by a long; being concurrent, it can be read and written
        /// from several threads without extra locking.
        /// </summary>
        public static ConcurrentDictionary<long, Option> OptionDic = new ConcurrentDictionary<long, Option>();
        public static long SelfIncrement;
        /// <summary>
        /// Taken by the DelayPrintSubList callback while it enumerates etfQueue. SortedSet is not
        /// thread-safe, so the lock only protects that enumeration if every change to etfQueue is
        /// made under this same object.
        /// </summary>
        private static readonly object syncObject = new object();
        /// <summary>
        /// Built with a 200 ms span, a factory that always yields true, and a callback that ignores
        /// its bool. The callback reads etfQueue and MarketSubMap when it runs, not when the lambda
        /// is created. Static initializers run in textual order, and both fields are declared below
        /// this one, so they are still null while this constructor executes; the callback depends
        /// on running only after type initialization has finished.
        /// </summary>
        private static readonly DelayNotification<bool> DelayPrintSubList = 
            new DelayNotification<bool>(TimeSpan.FromMilliseconds(200),
            () => true, b =>
            {
                // Both collections are joined inside the lock, using their ToString output;
                // MarketSubMap entries print as key/value pairs.
                lock (syncObject)
                {
                    // The message is passed as a lambda, so the two string.Join calls run only
                    // when Info evaluates it.
                    AppLog.ManageLogger.Info(() =>
                        $"ETF:{string.Join(",", etfQueue)}, MarketDataSub:{string.Join(",", MarketSubMap)}");
                }
            });
        /// <summary>
        /// Kept in the order defined by SubETFParamComparer; Add ignores a parameter the comparer
        /// rates equal to one already present, so each comparer-distinct parameter appears once.
        /// </summary>
        private static readonly SortedSet<SubETFParam> etfQueue = new SortedSet<SubETFParam>(new SubETFParamComparer());

        /// <summary>
        /// Concurrent map from a subscription parameter to the callback that receives
        /// ETFArbMarketData for it; TryAdd/AddOrUpdate semantics decide what happens on a repeated
        /// key.
        /// </summary>
        private static readonly ConcurrentDictionary<SubETFParam, Action<ETFArbMarketData>> etfReSubCountMap =
            new ConcurrentDictionary<SubETFParam, Action<ETFArbMarketData>>();

        /// <summary>
        /// Keyed by a string with an int value per entry; being concurrent, it can be read for
        /// logging without taking syncObject.
        /// </summary>
        private static readonly ConcurrentDictionary<string, int> MarketSubMap = new ConcurrentDictionary<string, int>();

        #region 机构管理

        /// <summary>
        /// 添加员工账户
        /// </summary>
        /// <param name="csrAccount"></param>
        public static void AddCsrAccount(CsrAccount csrAccount)
        {
            // Every add request follows the same order: build the key group, wrap the payload with
            // DataOp.ADD and the key, log, then send under MsgFullName. isShow is true, so
            // a success notice is shown when the reply comes; the method returns without waiting.
            var keyGroup = GetKey(csrAccount, DataOp.ADD, JsonMsgNames.CsrAccount, null, isShow: true);
            // The same keyGroup supplies both the Key placed inside the message and the
            // MsgFullName used to route it, so the two always match.
            var msg = new JsonReqMsg<CsrAccount>(DataOp.ADD, keyGroup.Key, csrAccount);
            // The whole message, payload included, is serialized with Swifter only when the logger
            // evaluates the lambda, so a disabled Info level costs no serialization.
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// Passes null as GetKey's fourth argument, like every Add method here except
        /// AddCsrCustomer.
        /// </summary>
        public static void AddRskCustomizeCondition(RskCustomizeCondition condition)
        {
            // Follows the same build, wrap, log and send order as AddCsrAccount, with
            // JsonMsgNames.RskCustomizeCondition selecting the message name.
            var keyGroup = GetKey(condition, DataOp.ADD, JsonMsgNames.RskCustomizeCondition, null, isShow: true);
            var msg = new JsonReqMsg<RskCustomizeCondition>(DataOp.ADD, keyGroup.Key, condition);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 新增机构
        /// </summary>
        /// <param name="csrCustomer"></param>
        public static void AddCsrCustomer(CsrCustomer csrCustomer)
        {
            // The only call in this file that gives GetKey a non-null fourth argument, the literal
            // "[新增机构]"; every other Add method passes null.
            var keyGroup = GetKey(csrCustomer, DataOp.ADD, JsonMsgNames.CsrCustomer, "[新增机构]", isShow: true);
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.ADD, keyGroup.Key, csrCustomer);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        public static void AddCsrProduct(CsrProduct csrProduct)
        {
            // The product record goes out unchanged; unlike the user methods, no field is
            // rewritten before sending.
            var keyGroup = GetKey(csrProduct, DataOp.ADD, JsonMsgNames.CsrProduct, null, isShow: true);
            var msg = new JsonReqMsg<CsrProduct>(DataOp.ADD, keyGroup.Key, csrProduct);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        #region CsrProductCharge

        /// <summary>
        /// source defaults to an empty string, so a caller that omits it still sends an empty
        /// Source rather than null.
        /// </summary>
        public static void AddCsrProductCharge(CsrProductCharge csrProductCharge, string source = "")
        {
            var keyGroup = GetKey(csrProductCharge, DataOp.ADD, JsonMsgNames.CsrProductCharge, null, isShow: true);
            // Source is set by an object initializer after the constructor runs; this is the only
            // request in this file that carries a Source, and it is serialized into the log line
            // below.
            var msg = new JsonReqMsg<CsrProductCharge>(DataOp.ADD, keyGroup.Key, csrProductCharge) { Source = source };
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        #endregion

        #region CsrProductData


        public static void AddCsrProductData(CsrProductData csrProductData)
        {
            // Uses JsonMsgNames.CsrProductData and otherwise follows the common add sequence.
            var keyGroup = GetKey(csrProductData, DataOp.ADD, JsonMsgNames.CsrProductData, null, isShow: true);
            var msg = new JsonReqMsg<CsrProductData>(DataOp.ADD, keyGroup.Key, csrProductData);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        #endregion

        /// <summary>
        /// 添加交易人
        /// </summary>
        /// <param name="csrShareHolder"></param>
        public static void AddCsrShareHolder(CsrShareHolder csrShareHolder)
        {
            // The message name here is JsonMsgNames.CsrShareholder, spelled with a lower-case h,
            // while the payload type is CsrShareHolder.
            var keyGroup = GetKey(csrShareHolder, DataOp.ADD, JsonMsgNames.CsrShareholder, null, isShow: true);
            var msg = new JsonReqMsg<CsrShareHolder>(DataOp.ADD, keyGroup.Key, csrShareHolder);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 添加客户资金账户
        /// </summary>
        /// <param name="csrUser"></param>
        public static void AddCsrUser(CsrUser csrUser)
        {
            // Overwrites the caller's object before the key is built, so GetKey and the message
            // both see the encrypted value. Calling this twice with the same instance encrypts the
            // already encrypted password again.
            csrUser.Password = Client.Connection.Encrypt(csrUser.Password);
            var keyGroup = GetKey(csrUser, DataOp.ADD, JsonMsgNames.CsrUser, null, isShow: true);
            var msg = new JsonReqMsg<CsrUser>(DataOp.ADD, keyGroup.Key, csrUser);
            // Only the message name is logged; leaving the payload out keeps the password field,
            // even encrypted, out of the log.
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}]");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }
        #endregion

        #region 交易所参考数据
        /// <summary>
        /// 添加交易所
        /// </summary>
        /// <param name="item"></param>
        public static void AddExchange(EX_Exchange item)
        {
            // Exchange reference-data adds follow the same pattern; only the payload type and the
            // JsonMsgNames entry change, for example ExExchangeRate below.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.Exchange, null, isShow: true);
            var msg = new JsonReqMsg<EX_Exchange>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        public static void AddExchangeRate(EX_ExchangeRate item)
        {
            // The rate record is passed as-is; no conversion or validation happens on the client
            // side before sending.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExExchangeRate, null, isShow: true);
            var msg = new JsonReqMsg<EX_ExchangeRate>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }
        /// <summary>
        /// 交易通道
        /// </summary>
        /// <param name="item"></param>
        public static void AddExDestination(EX_Destination item)
        {
            // JsonMsgNames.ExDestination routes the trading-channel record; a wrong name here
            // would send it under another message type.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExDestination, null, isShow: true);
            var msg = new JsonReqMsg<EX_Destination>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 交易日
        /// </summary>
        /// <param name="item"></param>
        public static void AddExTradingDay(EX_TradingDay item)
        {
            // The trading-day record is serialized in full for the log before being sent.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExTradingDay, null, isShow: true);
            var msg = new JsonReqMsg<EX_TradingDay>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 交易规则
        /// </summary>
        /// <param name="item"></param>
        public static void AddExTradingRule(EX_TradingRule item)
        {
            // Sends the trading rule under JsonMsgNames.ExTradingRule.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExTradingRule, null, isShow: true);
            var msg = new JsonReqMsg<EX_TradingRule>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 交易日会话规则
        /// </summary>
        /// <param name="item"></param>
        public static void AddExSessionRule(EX_SessionRule item)
        {
            // Session rules use their own message name, JsonMsgNames.ExSessionRule, separate from
            // the trading rules above.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExSessionRule, null, isShow: true);
            var msg = new JsonReqMsg<EX_SessionRule>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 证券类型
        /// </summary>
        /// <param name="item"></param>
        public static void AddExSecurityType(EX_SecurityType item)
        {
            // Security types go under JsonMsgNames.ExSecurityType.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExSecurityType, null, isShow: true);
            var msg = new JsonReqMsg<EX_SecurityType>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 股票信息
        /// </summary>
        /// <param name="item"></param>
        public static void AddExStock(EX_Stock item)
        {
            // Stock records are sent one per request; there is no batch variant in this file.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExStock, null, isShow: true);
            var msg = new JsonReqMsg<EX_Stock>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }
        /// <summary>
        /// 股票要素
        /// </summary>
        /// <param name="item"></param>
        public static void AddExMarginSecurity(EX_MarginSecurity item)
        {
            // Margin-security records use JsonMsgNames.ExMarginSecurity.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExMarginSecurity, null, isShow: true);
            var msg = new JsonReqMsg<EX_MarginSecurity>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }
        /// <summary>
        /// 期货类型
        /// </summary>
        /// <param name="item"></param>
        public static void AddExFutureType(EX_FutureType item)
        {
            // Future types use JsonMsgNames.ExFutureType.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExFutureType, null, isShow: true);
            var msg = new JsonReqMsg<EX_FutureType>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 期权类型
        /// </summary>
        /// <param name="item"></param>
        public static void AddOPtionType(EX_OptionType item)
        {
            // The payload type and message name, EX_OptionType and ExOptionType, identify this as
            // the option-type add; AddOPtion below sends individual options instead.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExOptionType, null, isShow: true);
            var msg = new JsonReqMsg<EX_OptionType>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 添加期权编码
        /// </summary>
        /// <param name="item"></param>
        public static void AddOPtion(EX_Option item)
        {
            // Sends a single EX_Option under JsonMsgNames.ExOption.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExOption, null, isShow: true);
            var msg = new JsonReqMsg<EX_Option>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 交易所涨跌停配置
        /// </summary>
        /// <param name="exPriceLimit"></param>
        public static void AddExPriceLimit(EX_PriceLimit exPriceLimit)
        {
            // The price-limit record is logged and sent as given.
            var keyGroup = GetKey(exPriceLimit, DataOp.ADD, JsonMsgNames.ExPriceLimit, null, isShow: true);
            var msg = new JsonReqMsg<EX_PriceLimit>(DataOp.ADD, keyGroup.Key, exPriceLimit);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }


        #region ETF

        /// <summary>
        /// ETF篮子文件
        /// </summary>
        /// <param name="exETFBasket"></param>
        public static void AddExETFBasket(EX_ETFBasket exETFBasket)
        {
            // Adds the basket record itself; its component securities are sent separately through
            // AddExETFSecurity.
            var keyGroup = GetKey(exETFBasket, DataOp.ADD, JsonMsgNames.ExETFBasket, null, isShow: true);
            var msg = new JsonReqMsg<EX_ETFBasket>(DataOp.ADD, keyGroup.Key, exETFBasket);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// ETF成分档案
        /// </summary>
        /// <param name="exETFSecurity"></param>
        public static void AddExETFSecurity(EX_ETFSecurity exETFSecurity)
        {
            // Each component security is a separate request under JsonMsgNames.ExETFSecurity.
            var keyGroup = GetKey(exETFSecurity, DataOp.ADD, JsonMsgNames.ExETFSecurity, null, isShow: true);
            var msg = new JsonReqMsg<EX_ETFSecurity>(DataOp.ADD, keyGroup.Key, exETFSecurity);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }
        #endregion

        public static void AddSaftyConfigs(EX_SaftyConfigs item)
        {
            // Uses the type and message names EX_SaftyConfigs and ExSaftyConfigs exactly as
            // declared elsewhere.
            var keyGroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExSaftyConfigs, null, isShow: true);
            var msg = new JsonReqMsg<EX_SaftyConfigs>(DataOp.ADD, keyGroup.Key, item);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }
        #endregion

        #region 操作员

        public static void AddSysDesk(SysDesk sysDesk)
        {
            // Operator-area adds start here and keep the same sequence as the organisation
            // methods.
            var keyGroup = GetKey(sysDesk, DataOp.ADD, JsonMsgNames.SysDesk, null, isShow: true);
            var msg = new JsonReqMsg<SysDesk>(DataOp.ADD, keyGroup.Key, sysDesk);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 新增角色
        /// </summary>
        /// <param name="sysRole"></param>
        public static void AddSysRole(SysRole sysRole)
        {
            // Roles are sent under JsonMsgNames.SysRole.
            var keyGroup = GetKey(sysRole, DataOp.ADD, JsonMsgNames.SysRole, null, isShow: true);
            var msg = new JsonReqMsg<SysRole>(DataOp.ADD, keyGroup.Key, sysRole);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }
        /// <summary>
        /// 新增模板
        /// </summary>
        /// <param name="sysTradeGroup"></param>
        public static void AddSysTradeGroup(SysTradeGroup sysTradeGroup)
        {
            // Trade groups use JsonMsgNames.SysTradeGroup.
            var keyGroup = GetKey(sysTradeGroup, DataOp.ADD, JsonMsgNames.SysTradeGroup, null, isShow: true);
            var msg = new JsonReqMsg<SysTradeGroup>(DataOp.ADD, keyGroup.Key, sysTradeGroup);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 新增模板
        /// </summary>
        /// <param name="sysTradeProcess"></param>
        public static void AddSysTradeProcess(SysTradeProcess sysTradeProcess)
        {
            // Uses JsonMsgNames.SysTradeProcess, distinct from the trade-group name above.
            var keyGroup = GetKey(sysTradeProcess, DataOp.ADD, JsonMsgNames.SysTradeProcess, null, isShow: true);
            var msg = new JsonReqMsg<SysTradeProcess>(DataOp.ADD, keyGroup.Key, sysTradeProcess);
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}] {JsonHelper.SwifterToJson(msg)}");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }

        /// <summary>
        /// 新增员工登入信息
        /// </summary>
        /// <param name="sysUser"></param>
        public static void AddSysUser(SysUser sysUser)
        {
            // As in AddCsrUser, the caller's SysUser is changed in place before key building, and
            // a repeated call with the same instance encrypts the password again.
            sysUser.Password = Client.Connection.Encrypt(sysUser.Password);
            var keyGroup = GetKey(sysUser, DataOp.ADD, JsonMsgNames.SysUser, null, isShow: true);
            var msg = new JsonReqMsg<SysUser>(DataOp.ADD, keyGroup.Key, sysUser);
            // Logs only the message name, so the encrypted password does not reach the log.
            AppLog.ManageLogger.Info(() => $"[Client]:[{keyGroup.MsgFullName}]");
            Client.SendJsonRequest(keyGroup.MsgFullName, msg);
        }
        #endregion
    }
}
