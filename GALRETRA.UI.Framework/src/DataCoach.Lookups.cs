/*
 * Loads and serves the client-side data store behind DataCoach. When account permissions change,
 * it requests data over HttpChannel for each account that newly gained query rights. Incoming
 * lists are saved either to an in-memory cache or to a SQLite file chosen by the element type. It
 * also combines channel states into one network state and writes log text newest-first into a
 * FlowDocument capped at 500 blocks. Most lookups take a per-type store from dbCoach by Type and
 * read one item by a Tuple key, returning null when the store or the item is missing; order
 * reports come from orderReportDic instead.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using com.galretra.api;
using com.galretra.api.impl;
using com.dalbevan.galretra.mdapi;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Framework.Units.DBCoachHelper;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using com.cytatix.jalratra.common.netcomm.proto;
using ExDestination = com.cytatix.jalratra.common.netcomm.proto.ExDestination;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Framework
{
    public partial class DataCoach : BaseViewModel, IDisposable
    {
        /// <summary>
        /// 权限变更重新取相关数据
        /// </summary>
        private void OnUserPermissionChanged(UserPermissionChanged permissionChanged, DataOp? dataOp)
        {
            // Keeps only accounts whose permission set includes Query and that have no UserAccount
            // with the same AccountID yet, so accounts already loaded are not fetched again.
            var accounts = permissionChanged.AccountPermission.Where(i => i.Value.Contains(Permission.Query) && !this.GetDataList<UserAccount>().Contains(j => j.AccountID == i.Key)).ToArray();
            // Requests all new accounts in one call with the tag "DataCoach", the same source
            // string SaveSqlite checks before writing query results.
            HttpChannel.GetCsrAccount(accounts.Select(i => i.Key).ToList(), "DataCoach");
            foreach (var account in accounts)
            {
                HttpChannel.QueryTradeUnitStatus(account.Key);
                HttpChannel.QueryOrders(account.Key);
                HttpChannel.QueryTrades(account.Key);
                // Margin accounts also need lending, collateral and repayment data, so four more
                // queries are sent for them.
                if (permissionChanged.AccountMap[account.Key].AccountType == AccountType.Margin)
                {
                    HttpChannel.QueryAvailableLoaningSecurity(account.Key, 0);
                    HttpChannel.QueryCollateralOrder(account.Key);
                    HttpChannel.QueryCreditCashRepay(account.Key, 0);
                    HttpChannel.QueryCreditSecurityRepay(account.Key, 0);
                }
            }
        }

        #region 私有方法
        /// <summary>
        /// 保存Sqlite
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="obj">数据</param>
        private void SaveSqlite<T>(NetData<List<T>> obj) where T : class
        {
            // Reads the element type from the runtime list's generic argument, then chooses the
            // storage path by that type.
            Type type = obj.Data.GetType().GetGenericArguments().First();
            // These two types go only to the in-memory cache, keyed by dbCoach.GetPK, and the
            // DataOp is not consulted for them.
            if (type == typeof(EX_Stock) || type == typeof(EX_CollateralSecurity))
            {

                if (!cache.ContainsKey(type))
                    cache[type] = new ConcurrentDictionary<object, object>();
                // Items with the same primary key overwrite each other, so the last one in the
                // list wins.
                foreach (var item in obj.Data)

                    cache[type][dbCoach.GetPK(item)] = item;
                return;
            }

            // A type not registered in dataTypes is saved to the Day file.
            DBFileType dbfileType = DBFileType.Day;
            if (dataTypes.ContainsKey(type))
                dbfileType = dataTypes[type].DBFileType;

            // Types registered with DBFileType.None are never written to SQLite.
            if (dbfileType == DBFileType.None)
                return;

            // DEL deletes the rows, and ADD, UPDF and UPDP update them; any other op, or a query
            // result from a source other than "DataCoach", is not persisted.
            if (obj.DataOp == DataOp.DEL)
                SqliteHelper.Instance(dbfileType).DeleteList(obj.Data);
            else if (obj.DataOp == DataOp.ADD || obj.DataOp == DataOp.UPDF || obj.DataOp == DataOp.UPDP)
                SqliteHelper.Instance(dbfileType).UpdateList(obj.Data);
            else if ((obj.DataOp == DataOp.QUYF || obj.DataOp == DataOp.QUYP) && obj.Source == "DataCoach")
            {
                // With no entry for T in initedPKHashMap the whole list is inserted, and an empty
                // entry does the same. A non-empty entry splits the list: items whose key dbCoach
                // already holds are updated and the rest are inserted. For example, 3 items with 2
                // known keys give one UpdateList of 2 and one AddList of 1.
                if (!initedPKHashMap.ContainsKey(typeof(T)))
                    SqliteHelper.Instance(dbfileType).AddList(obj.Data);
                else if (!initedPKHashMap[typeof(T)].IsEmpty())
                {
                    // The updates are materialised into an array first, so the adds filter below
                    // tests membership against a fixed set.
                    var updates = obj.Data.Where(i => dbCoach.GetData<T>(dbCoach.GetPK(i)) != null).ToArray();
                    SqliteHelper.Instance(dbfileType).UpdateList(updates);
                    var adds = obj.Data.Where(i => !updates.Contains(i));
                    SqliteHelper.Instance(dbfileType).AddList(adds);
                }
                else
                    SqliteHelper.Instance(dbfileType).AddList(obj.Data);
            }
        }
        /// <summary>
        /// 设置当前网络状态
        /// </summary>
        private void SetNetState()
        {
            // Any channel disconnected gives UnConnect, or SomnUnConnect when another channel is
            // still connected; with no disconnected channel, including when there are none, the
            // state is Connect.
            if (NetStates.Contains(kv => kv.Value == GALRETRA.UI.Structs.NetState.UnConnect))
                NetState = NetStates.Contains(kv => kv.Value == GALRETRA.UI.Structs.NetState.Connect)
                    ? GALRETRA.UI.Structs.NetState.SomnUnConnect
                    : GALRETRA.UI.Structs.NetState.UnConnect;
            else
                NetState = GALRETRA.UI.Structs.NetState.Connect;
        }

        /// <summary>
        /// CCO判断数据有效性用的函数
        /// </summary>
        private void SetPK<T>(Func<T, object> func)
        {
            // Registers with dbCoach the function that turns an item into its key, which GetPK and
            // the Tuple lookups below rely on.
            dbCoach.SetPK(func);
        }

        /// <summary>
        /// Every message becomes one new Paragraph at the top of the document.
        /// </summary>
        private void WriteMessage(String message, FlowDocument flowDocument, Boolean showTime = true, Boolean isJson = false)
        {
            #region isWritingMessageDelayNotify
            // The writing flag goes through a DelayNotification created on first use. The flag is
            // set true here and false at the end of the method instead of being assigned to
            // IsWritingMessage directly.
            if (isWritingMessageDelayNotify == null)
                isWritingMessageDelayNotify = new DelayNotification<bool>(value => IsWritingMessage = value, true, 400, true);
            isWritingMessageDelayNotify.Value = true;
            #endregion
            // The timestamp is wrapped in brackets itself, so the bracket pass below highlights it
            // like any other bracketed text.
            if (showTime)
                message = String.Format("[{0:yyyy-MM-dd HH:mm:ss}]  {1}", DateTime.Now, message);
            Paragraph paragraph = new Paragraph();
            if (isJson)
            {
                // JSON text goes into a single wrapping TextBlock with no highlighting.
                paragraph.Inlines.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap });
            }
            else if (message.Length < 300)
            {
                // Short messages get highlighting. Every character becomes its own Run, so a
                // character's index in the string equals its index among the inlines.
                var matches = Regex.Matches(message, "\\[[^\\]]*\\]");
                foreach (var c in message)
                    paragraph.Inlines.Add(new Run(c.ToString()));
                // Snapshot taken before any removal, so match indexes still line up with the runs.
                Inline[] inlines = paragraph.Inlines.ToArray();
                foreach (Match i in matches)
                {
                    // Only characters strictly inside each bracket pair get Brush. For "[ab]c" the
                    // match has index 0 and length 4, so j runs from 1 to 2 and colours "a" and
                    // "b".
                    for (int j = i.Index + 1; j < i.Index + i.Length - 1; j++)
                        ((Run)inlines[j]).Foreground = Brush;
                }
                // Walks backwards so that removing a run never shifts runs not yet visited. Every
                // "[" or "]" run is dropped, including brackets that matched nothing.
                for (int i = paragraph.Inlines.Count; i > 0; i--)
                {
                    Run run = paragraph.Inlines.ToArray()[i - 1] as Run;
                    if (run != null)
                        if (run.Text == "[" || run.Text == "]")
                            paragraph.Inlines.Remove(run);
                }
            }
            else
                paragraph.Inlines.Add(message);
            // Inserts before the first block so the newest message is on top; an empty document
            // just gets the paragraph added.
            if (flowDocument.Blocks.LastBlock != null)
            {
                if (flowDocument.Blocks.FirstBlock != null)
                    flowDocument.Blocks.InsertBefore(flowDocument.Blocks.FirstBlock, paragraph);
            }
            else
                flowDocument.Blocks.Add(paragraph);
            // At most one block is removed per call, the oldest at the bottom, which keeps the
            // count at 500 when it grows by one at a time.
            if (flowDocument.Blocks.Count > 500)
                flowDocument.Blocks.Remove(flowDocument.Blocks.LastBlock);
            #region isWritingMessageDelayNotify
            isWritingMessageDelayNotify.Value = false;
            #endregion
        }
        #endregion
        /// <summary>
        /// 释放对象
        /// </summary>
        public void Dispose()
        {
            // Only sets the flag; nothing else is released here.
            isDisposed = true;
        }
        /// <summary>
        /// 获取账户
        /// </summary>
        /// <param name="accountID">账号</param>
        public CsrAccount GetAccount(int accountID)
        {
            // dbCoach[type] returns that type's store or null, and ?. turns a missing store into a
            // null result. The Tuple key has to match the shape the type's key function produces.
            var data = dbCoach[typeof(CsrAccount)];
            return data?.GetData<CsrAccount>(new Tuple<int>(accountID));
        }
        /// <summary>
        /// 获取余额
        /// </summary>
        /// <param name="tradeUnit">账户</param>
        public TRXBalance GetBalacne(int tradeUnit)
        {

            var data = dbCoach[typeof(TRXBalance)];
            return data?.GetData<TRXBalance>(new Tuple<int>(tradeUnit));
        }
        public EX_CollateralSecurity GetCollateralSecurity(string MdSymbol)
        {
            var data = dbCoach[typeof(EX_CollateralSecurity)];
            return data?.GetData<EX_CollateralSecurity>(new Tuple<string>(MdSymbol));
        }
        /// <summary>
        /// 获取授信资金
        /// </summary>
        /// <param name="tradeUnit">账户</param>
        public TRXUICreditAsset GetCreditAsset(int tradeUnit)
        {
            var data = dbCoach[typeof(TRXUICreditAsset)];
            // The key is a Tuple<long> even though tradeUnit is an int. A Tuple<int> with the same
            // number would not be equal to it and would find nothing.
            return data?.GetData<TRXUICreditAsset>(new Tuple<long>(tradeUnit));
        }
        /// <summary>
        /// 获取交易员信息
        /// </summary>
        /// <param name="customerID">交易员ID</param>
        public CsrCustomer GetCustomer(int customerID)
        {
            var data = dbCoach[typeof(CsrCustomer)];
            return data?.GetData<CsrCustomer>(new Tuple<int>(customerID));
        }
        public IEnumerable<T> GetData<T>()
        {
            // Same source as GetDataList, exposed as IEnumerable<T>.
            return dbCoach.GetDataList<T>();
        }
        public List<T> GetDataList<T>()
        {
            return dbCoach.GetDataList<T>();
        }
        /// <summary>
        /// Type.GetType finds only assembly-qualified names or types in mscorlib or the calling
        /// assembly. Any name it cannot resolve, and a null name, fall back to serialising the
        /// whole dbCoach.
        /// </summary>
        public string GetDatas(string typeName = null)
        {
            Type type = null;
            if (typeName != null)
                type = Type.GetType(typeName);
            if (type != null)
                return JsonHelper.ToJson(dbCoach.GetDataList(type), Formatting.Indented);
            return JsonHelper.ToJson(dbCoach, Formatting.Indented);
        }
        public IEnumerable<Type> GetTypes()
        {
            // Lists only types that have a registered primary key.
            return dbCoach.GetAllPKs().Keys;
        }

        public EX_Destination GetDestination(TRXMarket market)
        {
            var data = dbCoach[typeof(EX_Destination)];
            return data?.GetData<EX_Destination>(new Tuple<TRXMarket>(market));
        }

        public ETFArbMarketData GetETFArbMarketData(string mdSymbol)
        {
            var data = dbCoach[typeof(DateTimable<ETFArbMarketData>)];
            // ETF arbitrage data is keyed by the lower-cased symbol, while MarketData and ETF
            // securities use upper case. mdSymbol must not be null.
            return data?.GetData<DateTimable<ETFArbMarketData>>(new Tuple<string>(mdSymbol.ToLower()))?.Data;
        }
        public EX_ETFSecurity GetETFSecurity(string MdETFSymbol)
        {
            var data = dbCoach[typeof(EX_ETFSecurity)];
            return data?.GetData<EX_ETFSecurity>(new Tuple<string>(MdETFSymbol.ToUpper()));
        }

        public EX_ETFSecurity GetETFSecurity(string symbol, TRXMarket market)
        {
            var data = dbCoach[typeof(EX_ETFSecurity)];
            // Builds the "symbol.market" key from the market name without changing case, unlike
            // the one-argument overload.
            return data?.GetData<EX_ETFSecurity>(new Tuple<string>(symbol + "." + market.GetMarketName()));
        }

        /// <summary>
        /// Re-read from dbCoach on every access.
        /// </summary>
        public IEnumerable<RskCustomizeCondition> RskCustomizeConditions { get { return dbCoach.GetDataList<RskCustomizeCondition>(); } }
        public RskCustomizeCondition GetCustomizeCondition(int conditionId)
        {
            var data = dbCoach[typeof(RskCustomizeCondition)];
            return data?.GetData<RskCustomizeCondition>(new Tuple<int>(conditionId));
        }
        public EX_Exchange GetExchange(Exchange exchange)
        {
            var data = dbCoach[typeof(EX_Exchange)];
            return data?.GetData<EX_Exchange>(new Tuple<Exchange>(exchange));
        }

        public EX_Future GetFuture(string mdSymbol)
        {
            var data = dbCoach[typeof(EX_Future)];
            return data?.GetData<EX_Future>(new Tuple<string>(mdSymbol));
        }
        public EX_Future GetFuture(string symbol, TRXMarket market)
        {
            // Uses the same "symbol.market" key shape as the other two-argument lookups.
            return GetFuture(symbol + "." + market.GetMarketName());
        }

        public EX_FutureCommon GetFutureCommon(string mdSymbol)
        {
            var data = dbCoach[typeof(EX_FutureCommon)];
            return data?.GetData<EX_FutureCommon>(new Tuple<string>(mdSymbol));
        }
        public EX_FutureType GetFutureType(string futureTypeCode)
        {
            var data = dbCoach[typeof(EX_FutureType)];
            return data?.GetData<EX_FutureType>(new Tuple<string>(futureTypeCode));
        }

        public InstructionOrder GetInstructionOrder(long instructionId)
        {
            var data = dbCoach[typeof(InstructionOrder)];
            return data?.GetData<InstructionOrder>(new Tuple<long>(instructionId));
        }

        public IPOQuota GetIPOQuota(ExDestination destination, int tradeUnit)
        {
            var data = dbCoach[typeof(IPOQuota)];
            return data?.GetData<IPOQuota>(new Tuple<ExDestination, int>(destination, tradeUnit));
        }
        public IPOSecurity GetIPOSecurity(string symbol, ExDestination destination)
        {
            var data = dbCoach[typeof(IPOSecurity)];
            return data?.GetData<IPOSecurity>(new Tuple<string, ExDestination>(symbol, destination));
        }

        public EX_MarginSecurity GetMarginSecurity(string mdSymbol)
        {
            var data = dbCoach[typeof(EX_MarginSecurity)];
            return data?.GetData<EX_MarginSecurity>(new Tuple<string>(mdSymbol));
        }
        public MarketData GetMarketData(string mdSymbol)
        {
            if (mdSymbol.IsEmpty())
                return null;
            var data = dbCoach[typeof(DateTimable<MarketData>)];
            return data?.GetData<DateTimable<MarketData>>(new Tuple<string>(mdSymbol.ToUpper()))?.Data;
        }

        public EX_Option GetOption(string mdSymbol)
        {
            var data = dbCoach[typeof(EX_Option)];
            return data?.GetData<EX_Option>(new Tuple<string>(mdSymbol));
        }
        public EX_Option GetOption(string symbol, TRXMarket market)
        {
            var data = dbCoach[typeof(EX_Option)];
            return data?.GetData<EX_Option>(new Tuple<string>(symbol + "." + market.GetMarketName()));
        }

        public EX_OptionType GetOptionType(string optionTypeCode)
        {
            var data = dbCoach[typeof(EX_OptionType)];
            return data?.GetData<EX_OptionType>(new Tuple<string>(optionTypeCode));
        }
        public OrderInfo GetOrderInfo(long orderID, long parentOrderID = 0)
        {
            var data = dbCoach[typeof(OrderInfo)];
            // The key pairs the order id with its parent id. The default 0 means a caller without
            // a parent id only finds items stored with parent 0.
            return data?.GetData<OrderInfo>(new Tuple<long, long>(orderID, parentOrderID));
        }

        public OrderInfo GetOrderInfoByClientOrderID(long clientOrderID)
        {
            // Resolves the client id to a report first, then uses the report's OrderID and
            // ParentOrderID as the OrderInfo key.
            var reoprt = GetOrderReportByClientOrderID(clientOrderID);
            if (reoprt != null)
                return GetOrderInfo(reoprt.OrderID, reoprt.ParentOrderID);
            return null;
        }

        public TRXOrderReport GetOrderReport(long orderID)
        {
            TRXOrderReport order;
            // Order reports live in orderReportDic keyed by order id, outside dbCoach.
            if (!orderReportDic.TryGetValue(orderID, out order))
                return null;
            return order;
        }
        public IEnumerable<TRXOrderReport> GetOrderReports()
        {
            // Returns null, not an empty sequence, when the dictionary itself is null.
            return orderReportDic?.Values;
        }

        public TRXOrderReport GetOrderReportByClientOrderID(long clientOrderID)
        {
            long orderId;
            // Two steps: client order id to order id, then order id to report. A miss at either
            // step returns null.
            if (ClientOrderIDToOrderIDMap.TryGetValue(clientOrderID, out orderId))
            {
                TRXOrderReport order;
                if (!orderReportDic.TryGetValue(orderId, out order))
                    return null;
                return order;
            }
            return null;
        }

        public TRXPosition GetPostion(string symbol, long tradeUnit, TRXMarket market, TRXSide tRXSide=0, TRXOptionPositionType tRXOptionPositionType=0)
        {
            var data = dbCoach[typeof(TRXPosition)];
            // Five-part key. Side and option position type default to 0, so positions stored with
            // other values need those arguments passed.
            return data?.GetData<TRXPosition>(new Tuple<string, long, TRXMarket, TRXSide, TRXOptionPositionType>(symbol, tradeUnit, market, tRXSide, tRXOptionPositionType));
        }

        public CsrProduct GetProduct(int productID)
        {
            var data = dbCoach[typeof(CsrProduct)];
            return data?.GetData<CsrProduct>(new Tuple<int>(productID));
        }


        public CsrProduct GetProductByTradeUnit(int tradeUnit)
        {
            // The trade unit is used as the account id to find the account, whose ProductID then
            // keys the product.
            var csrAccount = GetAccount(tradeUnit);
            if (csrAccount != null)
            {
                var data = dbCoach[typeof(CsrProduct)];
                return data?.GetData<CsrProduct>(new Tuple<int>(csrAccount.ProductID));
            }
            return null;
        }

        public List<CsrProductCharge> GetProductCharge(int productID)
        {
            var data = dbCoach[typeof(CsrProductCharge)];
            // Scans all charges linearly. The result is null when the store is missing and an
            // empty list when nothing matches.
            return data?.GetDataList<CsrProductCharge>().Where(i => i.ProductID == productID).ToList();
        }
        public CsrProductData GetProductData(int productID)
        {
            var data = dbCoach[typeof(CsrProductData)];
            return data?.GetData<CsrProductData>(new Tuple<int>(productID));
        }

        public EX_SaftyConfigs GetSaftyConfigs(int accountID)
        {
            var data = dbCoach[typeof(EX_SaftyConfigs)];
            return data?.GetData<EX_SaftyConfigs>(new Tuple<int>(accountID));
        }
        public EX_SecurityType GetSecurityType(StockType stockType)
        {
            var data = dbCoach[typeof(EX_SecurityType)];
            return data?.GetData<EX_SecurityType>(new Tuple<StockType>(stockType));
        }
        public CsrShareHolder GetShareHolder(int accountID, TRXMarket destinaton)
        {
            var shareHolders = dbCoach[typeof(CsrShareHolder)]?.GetDataList<CsrShareHolder>();
            // Linear search that returns the first shareholder matching both account and
            // destination.
            return shareHolders?.FirstOrDefault(i => i.AccountID == accountID && i.Destination == destinaton);
        }
        public EX_Stock GetStock(string mdSymbol)
        {
            var data = dbCoach[typeof(EX_Stock)];
            return data?.GetData<EX_Stock>(new Tuple<string>(mdSymbol));
        }

        public EX_Stock GetStock(string symbol, TRXMarket market)
        {
            var data = dbCoach[typeof(EX_Stock)];
            return data?.GetData<EX_Stock>(new Tuple<string>(symbol + "." + market.GetMarketName()));
        }
        public EX_Stock GetStock(string symbol, ExDestination destination)
        {
            // Converts the destination to a TRXMarket and reuses the "symbol.market" lookup.
            return GetStock(symbol, Utils.Convert(destination));
        }

        public SysDesk GetDesk(int deskID)
        {
            var data = dbCoach[typeof(SysDesk)];
            return data?.GetData<SysDesk>(new Tuple<int>(deskID));
        }

        public EX_TradingDay GetTradingDay(DateTime dateTime)
        {
            var data = dbCoach[typeof(EX_TradingDay)];
            // The key is the full DateTime, so a value with a time part differs from the same date
            // at midnight.
            return data?.GetData<EX_TradingDay>(new Tuple<DateTime>(dateTime));
        }

        public EX_TradingRule GetTradingRule(TradeRuleType tradeRuleType)
        {
            var data = dbCoach[typeof(EX_TradingRule)];
            return data?.GetData<EX_TradingRule>(new Tuple<TradeRuleType>(tradeRuleType));
        }
        public CsrUser GetUser(int userID)
        {
            var data = dbCoach[typeof(CsrUser)];
            return data?.GetData<CsrUser>(new Tuple<int>(userID));
        }

        public UserConfig GetUserConfig()
        {
            var userConfigs = dbCoach.GetDataList<UserConfig>();
            // Only the first UserConfig is returned.
            return userConfigs?.FirstOrDefault();
        }
        public bool HasSaftyConfigs(int accountID)
        {
            // Comparing with true turns a missing store (null) into false.
            return dbCoach[typeof(EX_SaftyConfigs)]?.ContainsKey(new Tuple<int>(accountID)) == true;
        }
        public bool IsETFTrade(long orderID)
        {
            // An order id missing from the reports counts as ETF. A child whose parent is not in
            // the reports also counts as ETF. Otherwise ETFOrderMap decides: an order with
            // ParentOrderID 7 and report 7 present returns whether its own id is in the map.
            if (!orderReportDic.ContainsKey(orderID))
                return true;
            if (orderReportDic[orderID].ParentOrderID > 0 && !orderReportDic.ContainsKey(orderReportDic[orderID].ParentOrderID))
                return true;

            return OrderInfo.ETFOrderMap.ContainsKey(orderID);
        }
    }
}
