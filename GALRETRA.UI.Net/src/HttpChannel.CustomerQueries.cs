/*
 * Builds and sends the client's outgoing JSON requests for this part of HttpChannel: deletes of
 * trade groups and trade processes, two NONE-operation sync pushes, and a run of QUYF queries for
 * archive results, collateral, accounts, banks, customers, products, charges, margin data,
 * shareholders and users. Every method follows the same fixed sequence. GetKey turns a key source,
 * an operation code and a message name into a KeyGroup, and a JsonReqMsg is built from that
 * operation and keys.Key. Filters go into Content as text with bracketed field names, and the
 * caller's Source tag is copied in. The message is logged and then handed to the shared static
 * Client under keys.MsgFullName; nothing is returned, so replies are handled outside these
 * methods.
 */
using System.Runtime.CompilerServices;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Swifter.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        #region 交易分组
        /// <summary>
        /// 交易分组删除请求
        /// </summary>
        /// <param name="sysTradeGroup"></param>
        public static void DeleteSysTradeGroup(SysTradeGroup sysTradeGroup)
        {
            // The whole group object is the key source for GetKey, while the request below is
            // built without a payload argument; only Content and OpPrimaryKey name the row to
            // delete.
            var keys = GetKey(sysTradeGroup, DataOp.DEL, JsonMsgNames.SysTradeGroup);
            // For GroupID 5 this yields Content "[groupID]=5" and OpPrimaryKey "5"; both are read
            // from the same field, so they always name the same group.
            var jsonMsg = new JsonReqMsg<string>(DataOp.DEL, keys.Key)
            {
                Content = string.Format("[groupID]={0}", sysTradeGroup.GroupID),
                OpPrimaryKey = sysTradeGroup.GroupID.ToString()
            };
            // The log text is passed as a lambda, so the Swifter serialization runs only when the
            // logger invokes it; the entry is written before SendJsonRequest is called.
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(jsonMsg));
            // The request is routed by keys.MsgFullName, the same name written into the log
            // prefix, so log lines and sent messages can be matched by name.
            Client.SendJsonRequest(keys.MsgFullName, jsonMsg);
        }

        /// <summary>
        /// 交易进程删除请求
        /// </summary>
        /// <param name="sysTradeProcess"></param>
        public static void DeleteSysTradeProcess(SysTradeProcess sysTradeProcess)
        {
            // Same shape as the group delete, keyed on the process object and the SysTradeProcess
            // message name.
            KeyGroup keys = GetKey(sysTradeProcess, DataOp.DEL, JsonMsgNames.SysTradeProcess);
            // ProcessID 12 gives Content "[processID]=12" and OpPrimaryKey "12".
            var jsonMsg = new JsonReqMsg<string>(DataOp.DEL, keys.Key)
            {
                Content = string.Format("[processID]={0}", sysTradeProcess.ProcessID),
                OpPrimaryKey = sysTradeProcess.ProcessID.ToString()
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(jsonMsg));
            Client.SendJsonRequest(keys.MsgFullName, jsonMsg);
        }
        #endregion
        #region ETF                   
        /// <summary>
        /// ETF
        /// </summary>
        /// <param name="ETFSyncInfo"></param>
        public static void ETFSyncInfo(ETFSyncInfo ETFSyncInfo)
        {
            // The whole ETFSyncInfo object is both the key source and the payload, sent as a
            // NONE operation.
            var keys = GetKey(ETFSyncInfo, DataOp.NONE, JsonMsgNames.ETFDataSync);
            // Unlike the delete and query requests, the typed object itself travels as the payload
            // and no Content filter is set.
            var jsonMsg = new JsonReqMsg<ETFSyncInfo>(DataOp.NONE, keys.Key, ETFSyncInfo);
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(jsonMsg));
            Client.SendJsonRequest(keys.MsgFullName, jsonMsg);
        }
        #endregion
        #region 账户资金,权利金,调账
        /// <summary>
        /// 资金流水同步:
        /// </summary>
        /// <param name="item"></param>
        public static void FundAndSecurityFlowSync(AccountFundAndSecuritySync item)
        {
            // The sync item is both the key source and the payload, sent as a NONE operation.
            KeyGroup keys = GetKey(item, DataOp.NONE, JsonMsgNames.FundAndSecurityFlowSync);
            // The sync item is the typed payload; Source and Content are not assigned, so they
            // keep whatever values JsonReqMsg starts with.
            var msg = new JsonReqMsg<AccountFundAndSecuritySync>(DataOp.NONE, keys.Key, item);
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }
        #endregion
        #region 客户端查询
        /// <summary>
        /// 查询归档状态
        /// </summary>
        public static void GetArchiveResult(string condition = "", string source = "")
        {
            // The caller's condition is used twice, as the key source for GetKey and unchanged as
            // the payload; no Content filter is added on top of it.
            KeyGroup keys = GetKey(condition, DataOp.QUYF, JsonMsgNames.EodArchiveResult);
            // Source carries the caller's tag unchanged; every query below sets it the same way.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, condition) { Source = source };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 质押表, 适用于：后台查询
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="source"></param>

        public static void GetCollateralSecurity(DateTime dateTime, string source = "")
        {
            // No object is passed to GetKey here or in any query below; the request is identified
            // only by operation code and message name.
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.EXCollateralSecurity);

            // The cutoff is one second after dateTime and the comparison is strict, so rows
            // updated within that second are not returned: a time of 09:30:00.250 is sent as
            // 09:30:01.250 and only later updateTime values match. The .NET pattern yyyy-MM-dd
            // HH:mm:ss.fff lines up field by field with the to_timestamp pattern, keeping three
            // millisecond digits.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Source = source,
                Content = $"[updateTime] > to_timestamp('{dateTime.AddSeconds(1):yyyy-MM-dd HH:mm:ss.fff}', 'YYYY-MM-DD HH24:MI:SS.ff3')"
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            // Sent under the collateral message name with both the filter and Source set.
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的资金账户
        /// </summary>
        /// <param name="list"></param>
        /// <param name="source"></param>
        public static void GetCsrAccount(List<int> list, string source = "")
        {
            // Ids are inserted as plain integers, so no quoting is applied inside the list.
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrAccount);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = "[accountID] in (" + string.Join(",", list) + ")",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }
        /// <summary>
        /// 客户端专用的资金账户
        /// </summary>
        /// <param name="source"></param>
        public static void GetCsrAccount(string source = "")
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrAccount);
            // With no filter, Content is never assigned, so the query carries no condition; the
            // CsrAccount type argument only fixes the declared payload type, and the payload
            // passed is null.
            var msg = new JsonReqMsg<CsrAccount>(DataOp.QUYF, keys.Key, null)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }
        /// <summary>
        /// 客户端专用的资金账户
        /// </summary>
        /// <param name="id"></param>
        /// <param name="source"></param>
        public static void GetCsrAccountByAccountID(int id, string source = "")
        {
            // Unlike the other account queries, this call passes null and false as GetKey's last
            // two arguments; what they control is decided inside GetKey.
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrAccount, null, false);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[accountID]='{id}'",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端银行帐户
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="source"></param>
        public static void GetCsrBank(int accountId, string source = "")
        {
            var keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrBank);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[accountID] = {accountId}",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的交易客户查询请求
        /// </summary>
        /// <param name="customID"></param>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrCustomer(int customID, string source = "", bool isShow = true)
        {
            // isShow is forwarded as GetKey's fifth argument and is not used anywhere else in the
            // method.
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrCustomer, null, isShow);
            // customID 9 gives "[customerID]='9'", quoted like the other single-customer filters
            // in the product and margin queries.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null) { Source = source, Content = $"[customerID]='{customID}'" };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的交易客户查询请求
        /// </summary>
        /// <param name="list"></param>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrCustomer(List<int> list, string source = "", bool isShow = true)
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrCustomer, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Source = source,
                Content = "[customerID] in (" + string.Join(",", list) + ")"
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }
        /// <summary>
        /// 客户端专用的交易客户查询请求
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrCustomer(string source = "", bool isShow = true)
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrCustomer, null, isShow);
            // The unfiltered customer query types its payload as CsrCustomer, but the payload is
            // still null and no Content is set.
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.QUYF, keys.Key, null)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 产品查询
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrProduct(string source = "", bool isShow = true)
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProduct, null, isShow);
            // Unfiltered product query: same message name as the filtered product overloads,
            // distinguished only by the missing Content.
            var msg = new JsonReqMsg<CsrProduct>(DataOp.QUYF, keys.Key, null)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 产品查询
        /// </summary>
        /// <param name="list"></param>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrProduct(List<int> list, string source = "", bool isShow = true)
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProduct, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Source = source,
                Content = "[productID] in (" + string.Join(",", list) + ")"
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 产品查询
        /// </summary>
        /// <param name="id"></param>
        /// <param name="source"></param>
        public static void GetCsrProductByCustomerID(int id, string source = "")
        {
            // Passes true explicitly where the other product overloads forward the caller's
            // isShow.
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProduct, null, true);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[customerID]='{id}'",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }
        /// <summary>
        /// 产品查询
        /// </summary>
        /// <param name="id"></param>
        /// <param name="source"></param>
        public static void GetCsrProductByProductID(int id, string source = "")
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProduct, null, true);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[productID]='{id}'",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 获取手续费信息
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrProductCharge(string source = "", bool isShow = true)
        {
            var keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProductCharge, null, isShow);
            // This unfiltered query uses JsonReqMsg<string>, like GetCsrProductData, while the
            // unfiltered account, customer, product, shareholder and user queries use their record
            // type; the payload is null either way.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null) { Source = source };

            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 获取手续费信息
        /// </summary>
        /// <param name="source"></param>
        public static void GetCsrProductChargeByCustomerID(int customerID, string source = "", bool isShow = true)
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProductCharge, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[customerID]={customerID}",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 获取手续费信息
        /// </summary>
        /// <param name="source"></param>
        public static void GetCsrProductChargeByProductID(int productId, string source = "", bool isShow = true)
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProductCharge, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[productId]={productId}",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的品种保证金查询请求
        /// </summary>
        /// <param name="source"></param>
        public static void GetCsrProductData(string source = "")
        {
            // GetKey is called with three arguments, as in the collateral and user queries, so its
            // remaining parameters keep their defaults.
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProductData);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的品种保证金查询请求（限模拟交易系统用）
        /// </summary>
        /// <param name="id"></param>
        /// <param name="source"></param>
        public static void GetCsrProductDataByCustomerID(int id, string source = "")
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrProductData);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[customerID]='{id}'",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的股票账户信息查询请求
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrShareHolder(int accountID, string source = "", bool isShow = true)
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrShareholder, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[accountID]={accountID}",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的股票账户信息查询请求
        /// </summary>
        /// <param name="accountIDs"></param>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrShareHolder(IEnumerable<int> accountIDs, string source = "", bool isShow = true)
        {
            // Any IEnumerable<int> is accepted; a List<int> argument binds to the List overload
            // below instead, which builds the same filter.
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrShareholder, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = "[accountID] in (" + string.Join(",", accountIDs) + ")",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的股票账户信息查询请求
        /// </summary>
        /// <param name="list"></param>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetCsrShareHolder(List<int> list, string source = "", bool isShow = true)
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrShareholder, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = "[accountID] in (" + string.Join(",", list) + ")",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }
        /// <summary>
        /// 客户端专用的股票账户信息查询请求
        /// </summary>
        /// <param name="source"></param>
        public static void GetCsrShareHolder(string source = "")
        {
            // This overload has no isShow parameter and always passes true to GetKey.
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrShareholder, null, true);
            var msg = new JsonReqMsg<CsrShareHolder>(DataOp.QUYF, keys.Key, null)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }


        /// <summary>
        /// 客户端专用的操作员查询请求
        /// </summary>
        /// <param name="source"></param>
        public static void GetCsrUser(string source = "")
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrUser);
            // Unfiltered user query typed as CsrUser; no Content is set.
            var msg = new JsonReqMsg<CsrUser>(DataOp.QUYF, keys.Key, null)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的操作员查询请求
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="source"></param>
        public static void GetCsrUser(long userId, string source = "")
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrUser);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[userID] = {userId}",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端专用的操作员查询请求,获取模拟系统资金帐户绑定的IB交易员
        /// </summary>
        /// <param name="customerID"></param>
        /// <param name="source"></param>
        public static void GetCsrUserByCustomerID(long customerID, string source = "")
        {
            KeyGroup keys = GetKey(null, DataOp.QUYF, JsonMsgNames.CsrUser);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, keys.Key, null)
            {
                Content = $"[customerID] = {customerID}",
                Source = source
            };
            AppLog.ManageLogger.Info(() => "[Client]:[" + keys.MsgFullName + "] " + JsonHelper.SwifterToJson(msg));
            // As in every method here, the send happens only after the log call, and no response
            // is awaited.
            Client.SendJsonRequest(keys.MsgFullName, msg);
        }
        #endregion
    }
}
