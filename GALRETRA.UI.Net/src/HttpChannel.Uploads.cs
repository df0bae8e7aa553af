/*
 * Turns data into NetData messages for local subscribers and sends create, update and clearing
 * requests to the server. The PubMsg overloads wrap a list in a NetData envelope and publish it on
 * MessageHub twice: once to subscribers of NetDataBase and once to subscribers of the exact
 * NetData<List<T>> type. Every upload method follows the same three steps. GetKey derives a key
 * and a full message name from the item, operation and message name; the item is wrapped in a
 * JsonReqMsg carrying that same operation and key; the request is logged and then passed to
 * Client.SendJsonRequest under that message name. The methods differ in the DataOp used, and in
 * whether OpPrimaryKey or Source is filled in.
 */
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using System;
using System.Collections;
using System.Collections.Generic;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        /// <summary>
        /// Runtime-typed counterpart of the generic PubMsg, for callers that only know the element
        /// type as a Type value. Reflection builds the list and envelope types, so the message
        /// reaches subscribers of NetData&lt;List&lt;X&gt;&gt; just as the generic overload's
        /// messages do. Unlike the generic overload, it sets ErrorMsg and leaves IsSuccess,
        /// IsHistory and TotalCount at their defaults.
        /// </summary>
        public static void PubMsg(Type type, object data, JsonMsgNames? jsonMsg, DataOp? dataOp, object Tag, ResultFlag flag, string source, string content, bool isLast = true, string errorMsg = "")
        {
            // The check is by type name only. A type whose name contains "List" anywhere is taken
            // as already being a list: neither it nor data is wrapped.
            if (!type.Name.Contains("List"))
            {
                // Example: for type Order with a single Order in data, type becomes List<Order>
                // and data is replaced by a new one-element List<Order> holding that Order.
                type = typeof(List<>).MakeGenericType(type);
                // The list is created from the closed generic type, so its element type matches
                // data's declared type. Adding a value of another type through IList throws.
                IList list = (IList)Activator.CreateInstance(type);
                list.Add(data);
                data = list;
            }
            // Closing NetData<> over the list type gives the same envelope type the generic
            // overload builds with NetData<List<T>>. This match is what lets typed subscribers
            // receive messages from either overload.
            Type netType = typeof(NetData<>);
            netType = netType.MakeGenericType(type);
            // The cast to NetDataBase succeeds only because NetData<> derives from it. The
            // properties below are set through the base type, since the concrete type is known
            // only at run time.
            NetDataBase netBase = (NetDataBase)Activator.CreateInstance(netType);
            netBase.DataOp = dataOp;
            netBase.Data = data;
            netBase.JsonMsgNames = jsonMsg;
            netBase.Flag = flag;
            netBase.Source = source;
            netBase.Content = content;
            netBase.ErrorMsg = errorMsg;
            // Type holds the list type, for example List<Order>, not the element type, matching
            // what the generic overload stores.
            netBase.Type = type;
            netBase.IsLast = isLast;
            netBase.Tag = Tag;
            // PubNetMsg is generic, and the type argument is only known at run time, so it is
            // closed through reflection. This first call publishes under NetDataBase for
            // subscribers that take every network message.
            typeof(MessageHub).GetMethod("PubNetMsg").MakeGenericMethod(typeof(NetDataBase)).Invoke(null, new object[] { netBase });
            // The second call publishes the same instance under its concrete NetData<List<X>> type
            // for typed subscribers. A subscriber to both receives it twice.
            typeof(MessageHub).GetMethod("PubNetMsg").MakeGenericMethod(netType).Invoke(null, new object[] { netBase });
        }

        /// <summary>
        /// 发布网络数据
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="data">数据</param>
        /// <param name="jsonMsg">消息类型</param>
        /// <param name="dataOp">数据操作</param>
        /// <param name="flag">标志</param>
        /// <param name="source">数据发送者</param>
        /// <param name="content">日志信息</param>
        /// <param name="islast">标志</param>
        /// <param name="isHistory">标志</param>
        /// <param name="isSuccess">标志</param>
        /// <param name="totalCount"></param>
        public static void PubMsg<T>(List<T> data, JsonMsgNames? jsonMsg,
            DataOp? dataOp, object Tag, ResultFlag flag, string source,
            string content, bool islast = true, bool isHistory = false, bool isSuccess = true, int totalCount = 0)
        {
            // Builds the typed envelope directly, with no reflection. IsSuccess, IsHistory and
            // TotalCount come from the parameters here. ErrorMsg is not set and keeps its default.
            NetData<List<T>> netData = new NetData<List<T>>
            {
                DataOp = dataOp,
                Type = typeof(List<T>),
                Data = data,
                JsonMsgNames = jsonMsg,
                Flag = flag,
                Source = source,
                IsSuccess = isSuccess,
                Content = content,
                IsLast = islast,
                IsHistory = isHistory,
                Tag = Tag,
                TotalCount = totalCount
            };
            // The publish order is the same as in the reflective overload: the base-typed channel
            // first, then the exact NetData<List<T>> channel. Both calls pass the same netData
            // object.
            MessageHub.PubNetMsg<NetDataBase>(netData);
            MessageHub.PubNetMsg<NetData<List<T>>>(netData);
        }

        /// <summary>
        /// 发布网络数据（回报）：同上，不带消息类型与来源
        /// </summary>
        public static void PubMsg<T>(List<T> value, bool isLast = true, bool isHistory = false, DataOp? askedDataType = null)
        {
            // Forwards to the full generic overload. jsonMsg, Tag, source and content are null,
            // and flag is the zero value of ResultFlag. askedDataType becomes the DataOp, while
            // isSuccess and totalCount keep their defaults of true and 0.
            PubMsg(value, null, askedDataType, null, 0, null, null, isLast, isHistory);
        }

        /// <summary>
        /// 设置账户清算
        /// </summary>
        /// <param name="item"></param>
        /// <param name="source"></param>
        public static void SetAccountClearing(AccountClearing item, string source = "")
        {
            // Clearing requests are sent with DataOp.QUYF, not ADD; the key from GetKey and
            // the request body are both built with that same operation, so changing one without
            // the other gives a key that does not match the request.
            var keygroup = GetKey(item, DataOp.QUYF, JsonMsgNames.AccountClearing, null, true);
            // Source travels on the request itself and defaults to an empty string when the caller
            // passes nothing.
            JsonReqMsg<AccountClearing> req = new JsonReqMsg<AccountClearing>(DataOp.QUYF, keygroup.Key, item) { Source = source };
            // The log text is passed as a lambda, so the request is serialized to indented JSON
            // only when the logger invokes it. The entry is written before the send, so it appears
            // even if sending throws.
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            // The send uses MsgFullName from the same keygroup whose Key is inside req, which
            // keeps the routing name and the key in agreement.
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 设置担保品清算
        /// </summary>
        /// <param name="item"></param>
        /// <param name="source"></param>
        public static void SetCollateralClearing(CollateralClearing item, string source = "")
        {
            // Sent with DataOp.QUYF like the other clearing requests; the same operation must be
            // used for the key and the request.
            var keygroup = GetKey(item, DataOp.QUYF, JsonMsgNames.CollateralClearing, null, true);
            // The request shape matches SetAccountClearing: QUYF operation, key from GetKey and
            // caller-supplied Source, with no OpPrimaryKey.
            JsonReqMsg<CollateralClearing> req = new JsonReqMsg<CollateralClearing>(DataOp.QUYF, keygroup.Key, item) { Source = source };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 设置订单清算
        /// </summary>
        /// <param name="item"></param>
        /// <param name="source"></param>
        public static void SetOrderClearing(OrderClearing item, string source = "")
        {
            // Sent with DataOp.QUYF like the other clearing requests; the same operation must be
            // used for the key and the request.
            var keygroup = GetKey(item, DataOp.QUYF, JsonMsgNames.OrderClearing, null, true);
            // Same shape as the other clearing requests; only the item type and message name
            // differ.
            JsonReqMsg<OrderClearing> req = new JsonReqMsg<OrderClearing>(DataOp.QUYF, keygroup.Key, item) { Source = source };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 设置交易清算
        /// </summary>
        /// <param name="item"></param>
        /// <param name="source"></param>
        public static void SetTradeClearing(TransClearing item, string source = "")
        {
            // The method is named for trade clearing but carries a TransClearing item; it is sent
            // with DataOp.QUYF like the other clearing requests.
            var keygroup = GetKey(item, DataOp.QUYF, JsonMsgNames.TransClearing, null, true);
            // Message name TransClearing and item type TransClearing are used together. The method
            // name is the only place "trade" appears.
            JsonReqMsg<TransClearing> req = new JsonReqMsg<TransClearing>(DataOp.QUYF, keygroup.Key, item) { Source = source };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 更新汇率
        /// </summary>
        /// <param name="item"></param>
        public static void UpdateExchangeRate(EX_ExchangeRate item)
        {
            // Exchange rate updates go out as DataOp.ADD, and no source is attached, unlike the
            // clearing requests.
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExExchangeRate, null, true);
            // No OpPrimaryKey is set here, unlike the configuration uploads further down that name
            // their record by ID.
            JsonReqMsg<EX_ExchangeRate> req = new JsonReqMsg<EX_ExchangeRate>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 更新风控控制条件
        /// </summary>
        /// <param name="item"></param>
        public static void UpdateRskCustomizeCondition(RskCustomizeCondition item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.RskCustomizeCondition, null, true);
            // OpPrimaryKey carries the condition's ID as a string alongside the full item.
            // Example: ConditionID 12 is sent as "12".
            JsonReqMsg<RskCustomizeCondition> req = new JsonReqMsg<RskCustomizeCondition>(DataOp.ADD, keygroup.Key, item) { OpPrimaryKey = item.ConditionID.ToString() };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 风控账户持久化
        /// </summary>
        /// <param name="dic"></param>
        public static void UPDFCsrAccount(Dictionary<string, object> dic)
        {
            // This goes to the same message name as UploadCsrAccount but with DataOp.UPDF and a
            // loose dictionary instead of a CsrAccount, so the server tells the two apart by the
            // operation.
            var keygroup = GetKey(dic, DataOp.UPDF, JsonMsgNames.CsrAccount, null, true);
            // The payload is the dictionary itself, so whatever keys the caller put in it are
            // serialized as they are. No OpPrimaryKey is set, unlike UploadCsrAccount, which sends
            // the AccountID.
            JsonReqMsg<Dictionary<string, object>> req = new JsonReqMsg<Dictionary<string, object>>(DataOp.UPDF, keygroup.Key, dic);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传配置账户
        /// </summary>
        /// <param name="csrAccount"></param>
        public static void UploadCsrAccount(CsrAccount csrAccount)
        {
            var keygroup = GetKey(csrAccount, DataOp.ADD, JsonMsgNames.CsrAccount, null, true);
            // OpPrimaryKey is the account's AccountID as text. It goes to the same message name as
            // UPDFCsrAccount, but with ADD.
            JsonReqMsg<CsrAccount> req = new JsonReqMsg<CsrAccount>(DataOp.ADD, keygroup.Key, csrAccount) { OpPrimaryKey = csrAccount.AccountID.ToString() };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传配置客户
        /// </summary>
        /// <param name="csrCustomer"></param>
        public static void UploadCsrCustomer(CsrCustomer csrCustomer)
        {
            var keygroup = GetKey(csrCustomer, DataOp.ADD, JsonMsgNames.CsrCustomer, null, true);
            // OpPrimaryKey is set from CustomerID, following the same pattern as the account
            // upload.
            JsonReqMsg<CsrCustomer> req = new JsonReqMsg<CsrCustomer>(DataOp.ADD, keygroup.Key, csrCustomer) { OpPrimaryKey = csrCustomer.CustomerID.ToString() };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传配置产品
        /// </summary>
        /// <param name="csrProduct"></param>
        public static void UploadCsrProduct(CsrProduct csrProduct)
        {
            var keygroup = GetKey(csrProduct, DataOp.ADD, JsonMsgNames.CsrProduct, null, true);
            // OpPrimaryKey is set from ProductID.
            JsonReqMsg<CsrProduct> req = new JsonReqMsg<CsrProduct>(DataOp.ADD, keygroup.Key, csrProduct) { OpPrimaryKey = csrProduct.ProductID.ToString() };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传配置产品收费
        /// </summary>
        /// <param name="csrProductCharge"></param>
        public static void UploadCsrProductCharge(CsrProductCharge csrProductCharge, string source = "")
        {
            var keygroup = GetKey(csrProductCharge, DataOp.ADD, JsonMsgNames.CsrProductCharge, null, true);
            // OpPrimaryKey is the ProductID of the charge record, not an ID of the charge itself.
            // This is the only upload in the file that also sets Source, which defaults to an
            // empty string.
            JsonReqMsg<CsrProductCharge> req = new JsonReqMsg<CsrProductCharge>(DataOp.ADD, keygroup.Key, csrProductCharge) { OpPrimaryKey = csrProductCharge.ProductID.ToString(), Source = source };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传配置产品数据
        /// </summary>
        /// <param name="csrProductData"></param>
        public static void UploadCsrProductData(CsrProductData csrProductData)
        {
            var keygroup = GetKey(csrProductData, DataOp.ADD, JsonMsgNames.CsrProductData, null, true);
            // Product data is sent without OpPrimaryKey, although the product and product-charge
            // uploads set it.
            JsonReqMsg<CsrProductData> req = new JsonReqMsg<CsrProductData>(DataOp.ADD, keygroup.Key, csrProductData);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传配置账户股份持有者
        /// </summary>
        /// <param name="csrShareHolder"></param>
        public static void UploadCsrShareHolder(CsrShareHolder csrShareHolder)
        {
            var keygroup = GetKey(csrShareHolder, DataOp.ADD, JsonMsgNames.CsrShareholder, null, true);
            // OpPrimaryKey is the holder's AccountID, so the shareholder record is keyed by
            // account rather than by any shareholder field.
            JsonReqMsg<CsrShareHolder> req = new JsonReqMsg<CsrShareHolder>(DataOp.ADD, keygroup.Key, csrShareHolder) { OpPrimaryKey = csrShareHolder.AccountID.ToString() };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传配置用户
        /// </summary>
        /// <param name="item"></param>
        public static void UploadCsrUser(CsrUser item)
        {
            // This is the only call that passes a fourth argument to GetKey instead of null: a
            // text built from the user's ID and name. Example: UserID 7 and UserName "abc" give
            // "[7][abc]修改".
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.CsrUser, $"[{item.UserID}][{item.UserName}]修改", true);
            // OpPrimaryKey is taken from UserID, the same ID that appears in the text passed to
            // GetKey above.
            JsonReqMsg<CsrUser> req = new JsonReqMsg<CsrUser>(DataOp.ADD, keygroup.Key, item) { OpPrimaryKey = item.UserID.ToString() };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传交易所
        /// </summary>
        /// <param name="item"></param>
        public static void UploadExchange(EX_Exchange item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.Exchange, null, true);
            // Exchanges are sent as ADD with neither OpPrimaryKey nor Source, like the other plain
            // EX_ reference-data uploads.
            JsonReqMsg<EX_Exchange> req = new JsonReqMsg<EX_Exchange>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传交易代码
        /// </summary>
        /// <param name="item"></param>
        public static void UploadExDestination(EX_Destination item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExDestination, null, true);
            // Same plain ADD shape as UploadExchange, with only the item type and message name
            // changed.
            JsonReqMsg<EX_Destination> req = new JsonReqMsg<EX_Destination>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易ETF单笔申赎基础信息
        /// </summary>
        /// <param name="exETFBasket"></param>
        public static void UploadExETFBasket(EX_ETFBasket exETFBasket)
        {
            // Unlike the other EX_ uploads, the ETF basket goes out as UPDF. GetKey and the
            // request must both use UPDF so the key matches the operation.
            var keygroup = GetKey(exETFBasket, DataOp.UPDF, JsonMsgNames.ExETFBasket, null, true);
            // OpPrimaryKey is the basket's MdSymbol string, used as it is, with no ToString call.
            JsonReqMsg<EX_ETFBasket> req = new JsonReqMsg<EX_ETFBasket>(DataOp.UPDF, keygroup.Key, exETFBasket) { OpPrimaryKey = exETFBasket.MdSymbol };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易ETF成分证券信息
        /// </summary>
        /// <param name="exETFSecurity"></param>
        public static void UploadExETFSecurity(EX_ETFSecurity exETFSecurity)
        {
            var keygroup = GetKey(exETFSecurity, DataOp.ADD, JsonMsgNames.ExETFSecurity, null, true);
            // OpPrimaryKey is MdETFSymbol, which ties the component security to its ETF rather
            // than to the security's own code. The operation is ADD, not the UPDF used for the
            // basket.
            JsonReqMsg<EX_ETFSecurity> req = new JsonReqMsg<EX_ETFSecurity>(DataOp.ADD, keygroup.Key, exETFSecurity) { OpPrimaryKey = exETFSecurity.MdETFSymbol };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易期货类型
        /// </summary>
        /// <param name="item"></param>
        public static void UploadExFutureType(EX_FutureType item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExFutureType, null, true);
            // Plain ADD with no OpPrimaryKey, like UploadExchange.
            JsonReqMsg<EX_FutureType> req = new JsonReqMsg<EX_FutureType>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易保证金证券信息
        /// </summary>
        /// <param name="item"></param>
        public static void UploadExMarginSecurity(EX_MarginSecurity item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExMarginSecurity, null, true);
            // Plain ADD with no OpPrimaryKey.
            JsonReqMsg<EX_MarginSecurity> req = new JsonReqMsg<EX_MarginSecurity>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易涨停板价格信息
        /// </summary>
        /// <param name="exPriceLimit"></param>
        public static void UploadExPriceLimit(EX_PriceLimit exPriceLimit)
        {
            var keygroup = GetKey(exPriceLimit, DataOp.ADD, JsonMsgNames.ExPriceLimit, null, true);
            // OpPrimaryKey is TypeCode converted to text, so price limits are keyed by type code
            // rather than by a symbol.
            JsonReqMsg<EX_PriceLimit> req = new JsonReqMsg<EX_PriceLimit>(DataOp.ADD, keygroup.Key, exPriceLimit) { OpPrimaryKey = exPriceLimit.TypeCode.ToString() };
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易证券类型
        /// </summary>
        /// <param name="item"></param>
        public static void UploadExSecurityType(EX_SecurityType item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExSecurityType, null, true);
            // Plain ADD with no OpPrimaryKey.
            JsonReqMsg<EX_SecurityType> req = new JsonReqMsg<EX_SecurityType>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易证券交易细则
        /// </summary>
        /// <param name="item"></param>
        public static void UploadExSessionRule(EX_SessionRule item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExSessionRule, null, true);
            // Plain ADD with no OpPrimaryKey.
            JsonReqMsg<EX_SessionRule> req = new JsonReqMsg<EX_SessionRule>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易证券信息
        /// </summary>
        /// <param name="item"></param>
        public static void UploadExStock(EX_Stock item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExStock, null, true);
            // Plain ADD with no OpPrimaryKey. The whole EX_Stock object is the payload.
            JsonReqMsg<EX_Stock> req = new JsonReqMsg<EX_Stock>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }

        /// <summary>
        /// 上传E交易交易日
        /// </summary>
        /// <param name="item"></param>
        public static void UploadExTradingDay(EX_TradingDay item)
        {
            var keygroup = GetKey(item, DataOp.ADD, JsonMsgNames.ExTradingDay, null, true);
            // Plain ADD with no OpPrimaryKey. It follows the same key, log and send order as every
            // upload above.
            JsonReqMsg<EX_TradingDay> req = new JsonReqMsg<EX_TradingDay>(DataOp.ADD, keygroup.Key, item);
            ManageLogger.Info(() => "[Client]:[" + keygroup.MsgFullName + "] " + JsonHelper.SwifterToJson(req, Swifter.Json.JsonFormatterOptions.PrintOption));
            Client.SendJsonRequest(keygroup.MsgFullName, req);
        }
    }
}
