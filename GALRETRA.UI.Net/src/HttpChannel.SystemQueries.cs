/*
 * Builds query, login and update requests and sends them through the shared static Client, one
 * method per message kind. Each sender follows the same path: a multi-argument GetKey overload
 * supplies a Key and a MsgFullName, a JsonReqMsg is built with the operation code and that key,
 * and some requests also carry a filter condition string in Content. The request is then logged as
 * indented JSON and sent with SendJsonRequest under MsgFullName. Replies are not handled here.
 * Login registers subscriptions and callbacks before it logs the shared client in. PubMsg wraps a
 * payload in NetData and publishes it on MessageHub, and the long-returning GetKey records each
 * new request key in OptionDic.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using MarketDataLib;
using Newtonsoft.Json;
using com.dalbevan.galretra.mdapi;
using com.galretra.api.managing;
using RestSharp;
using System;
using Swifter.Json;
using System.Collections.Concurrent;

using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using Prism.Events;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        #region 账服交易流水
        /// <summary>
        /// 账服交易流水
        /// </summary>
        /// <param name="item"></param>
        /// <param name="source"></param>
        public static void GetHisTransAction(EodCollateralOrder item, string source = "")
        {
            // The key is built without a message argument, so only the operation code and message
            // name tell it apart from other requests.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.HisTransaction);
            // Content is a filter expression over accountID, orderID and tradingDay. The date is
            // formatted as yyyy-MM-dd and wrapped in to_date with a matching pattern, and
            // AccountID and OrderId are interpolated as they stand. A null item throws here,
            // before anything is logged or sent.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key)
            {
                Content = $"[accountID]={item.AccountID} and [orderID] = {item.OrderId} and [tradingDay] = to_date('{item.TradingDay.Date:yyyy-MM-dd}', 'YYYY-MM-DD')",
                Source = source
            };
            // The log text is passed as a delegate, so the indented JSON is only built when the
            // logger invokes it. The same pattern is repeated before every send in this class.
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            // The request goes out under MsgFullName, the name returned with the key, rather than
            // under the bare message enum.
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }
        #endregion

        #region 监控
        /// <summary>
        /// 账户连接状态
        /// </summary>
        /// <param name="source"></param>
        public static void GetMonAccountConn(string source = "")
        {
            // The monitoring queries below differ only in the message name passed to GetKey.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.MonAccountConn);
            // No Content is set, so the request carries only the operation code, the key and the
            // source. The CsrCustomer type argument names the content type but supplies no data.
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// 报警
        /// </summary>
        /// <param name="source"></param>
        public static void GetMonAlertMsg(string source = "")
        {
            // Same shape as the account connection query, keyed by the alert message name.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.MonAlertMsg);
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// trade中client的连接与登录信息
        /// </summary>
        /// <param name="source"></param>
        public static void GetMonClientConn(string source = "")
        {
            // Requests client connection and login records with no filter.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.MonClientConn);
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// 客户端登录监控
        /// </summary>
        /// <param name="source"></param>
        public static void GetMonClientLogin(string source = "")
        {
            // Requests client login monitoring records with no filter.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.MonClientLogin);
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// 上流交易Fix连接状态
        /// </summary>
        /// <param name="source"></param>
        public static void GetMonFixConnStatus(string source = "")
        {
            // Requests upstream Fix connection status with no filter.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.MonFixConnStatus);
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// trade中Process的连接（探针）信息
        /// </summary>
        /// <param name="source"></param>
        public static void GetMonProcessConn(string source = "")
        {
            // Requests process connection records with no filter.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.MonProcessConn);
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// 心跳Process的线路状态
        /// </summary>
        /// <param name="source"></param>
        public static void GetMonProcessStatus(string source = "")
        {
            // Requests process line status with no filter.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.MonProcessStatus);
            var msg = new JsonReqMsg<CsrCustomer>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }
        /// <summary>
        /// 获取风控预警消息
        /// </summary>
        /// <param name="source"></param>
        public static void GetMonRiskWarningMsg(string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.MonRiskWarningMsg);
            // Unlike the other monitoring queries, this one uses string as the content type, and
            // Content stays unset.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }
        #endregion

        #region 基类

        /// <summary>
        /// 获取某些常量
        /// </summary>
        public static void GetOption(string source = "", bool isShow = true)
        {
            // isShow is forwarded to GetKey, where it travels with the key. The overload shown in
            // this class stores the same flag in the Option entry it records.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.ExOption, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// 获取常量类型
        /// </summary>
        public static void GetOptionType(string source = "", bool isShow = true)
        {
            // Same as GetOption but with the option type message name, and isShow is forwarded in
            // the same way.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.ExOptionType, null, isShow);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }
        #endregion

        #region 参数设置
        /// <summary>
        /// 获取风控预警配置
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isShow"></param>
        public static void GetSaftyConfigs(string source = "", bool isShow = true)
        {
            // Besides isShow, the method passes its own name as the last argument instead of
            // leaving it to the callee.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.ExSaftyConfigs, null, isShow, "GetSaftyConfigs");
            var msg = new JsonReqMsg<EX_SaftyConfigs>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// Requests system configuration with no filter condition.
        /// </summary>
        public static void GetSysConfig(string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysConfig);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// Requests desk records, with SysDesk as the declared content type and no Content set.
        /// </summary>
        public static void GetSysDesk(string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysDesk);
            var msg = new JsonReqMsg<SysDesk>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// No source parameter exists here, so Source keeps whatever value the JsonReqMsg
        /// constructor gives it.
        /// </summary>
        public static void GetSysMenu()
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysMenu);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key);
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// Requests role records with no filter.
        /// </summary>
        public static void GetSysRole(string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysRole);
            var msg = new JsonReqMsg<SysRole>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// Requests trade group records with no filter.
        /// </summary>
        public static void GetSysTradeGroup(string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysTradeGroup);
            var msg = new JsonReqMsg<SysTradeGroup>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// This overload requests all trade processes with no condition.
        /// </summary>
        public static void GetSysTradeProcess(string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysTradeProcess);
            var msg = new JsonReqMsg<SysTradeProcess>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// Narrows the same message to one group. For example, groupID 7 gives "[groupID] = 7 and
        /// ([processType] = 'Connectivity' or [processType] = 'TradeServer')". Both overloads key
        /// the request the same way, so only Content tells them apart.
        /// </summary>
        public static void GetSysTradeProcess(int groupID, string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysTradeProcess);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key)
            {
                Content = $"[groupID] = {groupID} and ([processType] = 'Connectivity' or [processType] = 'TradeServer')",
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// This overload requests all users with no condition.
        /// </summary>
        public static void GetSysUser(string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysUser);
            var msg = new JsonReqMsg<SysUser>(DataOp.QUYF, groupKey.Key)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// Filters by user id. For example, userId 12 gives the Content "[userID] = 12", with the
        /// number unquoted.
        /// </summary>
        public static void GetSysUser(int userId, string source = "")
        {
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.SysUser);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key)
            {
                Source = source,
                Content = $"[userID] = {userId}"
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        #endregion

        #region TraClientOrder

        /// <summary>
        /// 查询Trader报单
        /// </summary>
        /// <param name="orderKey"></param>
        /// <param name="source"></param>
        public static void GetTraClientOrder(string orderKey, string source = "")
        {
            // orderKey is given to GetKey and is also passed as the third constructor argument of
            // the message.
            var groupKey = GetKey(orderKey, DataOp.QUYF, JsonMsgNames.TraClientOrder);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key, orderKey)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// 查询Transaction
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="source"></param>
        public static void GetTraTransaction(string condition, string source = "")
        {
            // The same condition is also passed as the third constructor argument.
            var groupKey = GetKey(condition, DataOp.QUYF, JsonMsgNames.TraTransaction);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key, condition)
            {
                Source = source
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }

        /// <summary>
        /// 获取报单进度条
        /// </summary>
        /// <param name="orderID"></param>
        /// <param name="source"></param>
        public static void GetTraOrderStatusHis(string orderID, string source = "")
        {
            // The key uses the order action record message name even though the method reads the
            // order status history.
            var groupKey = GetKey(null, DataOp.QUYF, JsonMsgNames.TraOrderActionRecord);
            var msg = new JsonReqMsg<string>(DataOp.QUYF, groupKey.Key)
            {
                Source = source,
                Content = "[orderID] = '" + orderID?.Replace("'", "''") + "'"
            };
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{groupKey.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            Client.SendJsonRequest(groupKey.MsgFullName, msg);
        }
        #endregion

        #region 校验权限
        public static void GetUserPermission(UIClient client)
        {
            // A null client returns before any key is created, anything is logged or a request is
            // sent.
            if (client is null) return;
            var key = GetKey(null, DataOp.QUYF, JsonMsgNames.UserPermission);
            // The key and the message both carry DataOp.QUYF. It is sent through the client
            // passed in, not the static Client.
            var msg = new JsonReqMsg<string>(DataOp.QUYF, key.Key);
            AppLog.ManageLogger.Info(() => { return $"[Client]:[{key.MsgFullName}] {JsonHelper.SwifterToJson(msg, JsonFormatterOptions.Indent)}"; });
            client.SendJsonRequest(key.MsgFullName, msg);
        }
        #endregion

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="userInfo">用户信息，密码为明文</param>
        /// <returns></returns>
        public static UIClient Login(ClientUserInfo userInfo)
        {
            // The stopwatch times only the Client.Login call, because it is started after the
            // subscriptions and registrations.
            Stopwatch stopwatch = new Stopwatch();

            try
            {
                // An already logged-in client is returned at once, which skips the subscriptions
                // and callback registration below.
                if (Client.IsLogin) return Client;
                // Both subscriptions and both callback registrations are made before Client.Login
                // runs.
                MessageHub.SubNetMsg<NetData<List<CsrUser>>>(OnCsrUser);
                MessageHub.SubNetMsg<NetData<List<CsrCustomer>>>(OnCsrCustomer);
                Client.Reigster(new TradeCallback(Client));
                Client.Reigster(new MarketDataCallback(Client));
                stopwatch.Start();
                // Client.Login is the step that can throw, for example on a connection timeout,
                // which sends control to the catch block.
                Client.Login(userInfo);

                // Client.Login can return without throwing and still leave IsLogin false. That
                // case is logged as a warning and reported to the caller as null.
                if (!Client.IsLogin)
                {
                    AppLog.ShellLogger.Warn("[登录]失败");
                    return null;
                }
                stopwatch.Stop();
                // The elapsed milliseconds for a successful login go to the console.
                Console.WriteLine(stopwatch.ElapsedMilliseconds);
                return Client;
            }
            catch (Exception ex)
            {
                stopwatch.Stop();
                Console.WriteLine(stopwatch.ElapsedMilliseconds);
                // The check is a case-sensitive substring match on the exception message. Only
                // messages containing "Timeout" show the timeout toast, and any other message is
                // shown after the failure text.
                if (ex?.Message?.Contains("Timeout") == true)
                {
                    Toast.Show("[连接超时]");
                }
                else
                {
                    Toast.Show("连接失败 " + ex.Message);
                }
                // Both failure paths return null, so a caller must test the result before using it
                // as a client.
                return null;
            }
        }

        #region 修改密码
        /// <summary>
        /// userName is an int and is stored as UserID.
        /// </summary>
        public static void ModifyUserPwd(int userName, string newPassword, string source = "")
        {
            // The new password is put in the message twice: NewPassword holds the value returned
            // by Connection.Encrypt, and ReadNewPassword holds the text as passed in.
            var info = new UserInfo
            {
                UserID = userName,
                NewPassword = Client.Connection.Encrypt(newPassword),
                ReadNewPassword = newPassword
            };
            // The UserInfo object is passed to GetKey, and the update operation code UPDF is used
            // for both the key and the message.
            var data = GetKey(info, DataOp.UPDF, JsonMsgNames.UserPwdModify);
            var msg = new JsonReqMsg<UserInfo>(DataOp.UPDF, data.Key)
            {
                Source = source,
                Content = info
            };
            // No log call comes before this send, unlike the query methods above.
            Client.SendJsonRequest(data.MsgFullName, msg);
        }
        #endregion

        #region GetKey
        /// <summary>
        /// 获取KEY值
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isShow"></param>
        /// <returns></returns>
        public static long GetKey(string message = null, bool isShow = true, [CallerMemberName] string methodName = null)
        {
            // When methodName is omitted, CallerMemberName fills it with the calling member's
            // name, which is what the log line below prints.
            var key = CreateKey();
            //打印出请求的记录
            AppLog.ShellLogger.Info(() => { return $"请求ID:[{key}],请求名称[{methodName}]"; });
            // The entry records two nulls, the current local time, the message and isShow. TryAdd
            // never overwrites an entry, so an existing entry under the same key stays. Its result
            // is ignored, and the key is returned either way.
            OptionDic.TryAdd(key, new Option(null, null, DateTime.Now, message, isShow));
            return key;
        }
        #endregion

        #region PubMsg
        /// <summary>
        /// 发布消息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="jsonMsg"></param>
        /// <param name="Tag"></param>
        /// <param name="source"></param>
        public static void PubMsg<T>(T data, JsonMsgNames jsonMsg, object Tag = null, string source = "", string errorMsg = "") where T : class
        {
            try
            {
                // Type is the runtime type of data, or null when data is null. The remaining
                // fields copy the arguments unchanged, including the error text and the Tag.
                var msg = new NetData<T>
                {
                    Type = data?.GetType(),
                    Data = data,
                    JsonMsgNames = jsonMsg,
                    Source = source,
                    ErrorMsg = errorMsg,
                    Tag = Tag
                };
                // The message is published as NetDataBase, so it reaches subscribers of the base
                // type whatever T is.
                MessageHub.PubNetMsg<NetDataBase>(msg);
            }
            catch (Exception ex)
            {
                // Any exception from building or publishing is logged and swallowed, so the caller
                // never sees a failed publish.
                AppLog.ShellLogger.Error(ex);
            }
        }
        #endregion
    }
}
