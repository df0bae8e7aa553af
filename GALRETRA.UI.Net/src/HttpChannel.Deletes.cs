/*
 * Builds request messages and sends them to the server over the shared Client connection. Most of
 * them delete configuration and reference records; two handle user accounts and two generate
 * numeric keys. Each sender follows the same path: GetKey builds a KeyGroup from the record,
 * operation and message name, a JsonReqMsg is built with key.Key, the message is logged under
 * key.MsgFullName, and Client.SendJsonRequest dispatches it under that same name. Delete messages
 * carry no record body; instead Content holds a bracketed column filter, with text values
 * single-quoted and passed through EscapeQuotes. The two key generators share syncObject and the
 * SelfIncrement counter, so every key they issue takes the next value from one sequence.
 */
namespace GALRETRA.UI.Net
{
    using System;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Structs.APIStructs;
    using GALRETRA.UI.Utility;
    using System.Collections.Generic;
    using GALRETRA.UI.CSS;
    using Swifter.Json;

    public partial class HttpChannel
    {
        public static void CheckPwdCsrAccount(UserAccount userAccount)
        {
            // The caller's object is changed in place: after this call its AccountPwd holds the
            // encrypted value. Passing the same object in again would encrypt text that is already
            // encrypted.
            userAccount.AccountPwd = Client.Connection.Encrypt(userAccount.AccountPwd);
            // isShow is passed as false here, while every delete in this file passes true.
            KeyGroup key = GetKey(userAccount, DataOp.NONE, JsonMsgNames.AccountPwdCheck, null, false, "CheckPwdCsrAccount");
            JsonReqMsg<UserAccount> msg = new JsonReqMsg<UserAccount>(DataOp.NONE, key.Key, userAccount);
            // Only the message name is logged here, not the body, so the encrypted password is not
            // written to the log line; the other senders in this file log the full JSON.
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}]", key.MsgFullName));
            // SendJsonRequest is given the same MsgFullName that was logged, so the log entry
            // names the exact message that was dispatched.
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Returns the local date as eight yyyyMMdd digits followed by the digits of the shared
        /// counter, parsed back into a long. The counter is RandomFlag * 100000 + SelfIncrement
        /// (0x2710 is 10000, times 10). With RandomFlag 3 and SelfIncrement 7 the counter is
        /// 300007, so the key is the eight date digits followed by 300007. A long holds at most 19
        /// digits, so the counter must stay within 11 digits for the parse to succeed.
        /// </summary>
        public static long CreateDateTimeKey()
        {
            // The lock makes reading and advancing SelfIncrement a single step, so two threads
            // never receive the same counter value. CreateKey takes the same lock and advances the
            // same field.
            lock (syncObject)
            {
                long counter = (((Client.RandomFlag * 0x2710L) * 10L) + SelfIncrement);
                SelfIncrement += 1L;
                // DateTime.Now is local time, so the date prefix follows the machine's time zone
                // and changes at local midnight.
                DateTime dtNow = DateTime.Now;
                return long.Parse(dtNow.ToString("yyyyMMdd") + counter.ToString());
            }
        }

        /// <summary>
        /// Returns the same RandomFlag * 100000 + SelfIncrement counter as CreateDateTimeKey,
        /// without the date prefix. Calls to the two methods interleave in one sequence: if a
        /// CreateDateTimeKey call used counter 300007, the next CreateKey call returns 300008.
        /// </summary>
        public static long CreateKey()
        {
            lock (syncObject)
            {
                long counter = (((Client.RandomFlag * 0x2710L) * 10L) + SelfIncrement);
                SelfIncrement += 1L;
                return counter;
            }
        }

        /// <summary>
        /// Sends the whole UserAccount as the message body with DataOp.NONE under the account sync
        /// name; unlike the deletes, it builds no filter string.
        /// </summary>
        public static void DataSynCsrAccount(UserAccount userAccount)
        {
            KeyGroup key = GetKey(userAccount, DataOp.NONE, JsonMsgNames.AccountSync, null, false, "DataSynCsrAccount");
            JsonReqMsg<UserAccount> msg = new JsonReqMsg<UserAccount>(DataOp.NONE, key.Key, userAccount);
            // The log text is passed as a delegate. The JSON serialization with
            // MultiReferencingNull runs inside that delegate, so it happens only when the logger
            // evaluates it.
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Deletes are sent as DataOp.DEL with a string body. The row filter travels in Content
        /// and the record's ID in OpPrimaryKey. AccountID is a value inserted unquoted into the
        /// filter.
        /// </summary>
        public static void DeleteCsrAccount(CsrAccount csrAccount)
        {
            // The record goes to GetKey for key building, but the message body is null; only the
            // filter and primary key set below reach the server.
            KeyGroup key = GetKey(csrAccount, DataOp.DEL, JsonMsgNames.CsrAccount, null, isShow: true, methodName: "DeleteCsrAccount");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[accountID]={0}", csrAccount.AccountID),
                OpPrimaryKey = csrAccount.AccountID.ToString()
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Follows the same shape as DeleteCsrAccount: the numeric ConditionID is written unquoted
        /// into the filter and also sent as OpPrimaryKey.
        /// </summary>
        public static void DeleteRskCustomizeCondition(RskCustomizeCondition condition)
        {
            KeyGroup key = GetKey(condition, DataOp.DEL, JsonMsgNames.RskCustomizeCondition, null, isShow: true, methodName: "DeleteRskCustomizeCondition");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[conditionID]={condition.ConditionID}",
                OpPrimaryKey = condition.ConditionID.ToString()
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }


        /// <summary>
        /// Both the filter and OpPrimaryKey come from CustomerID, which is written without quotes.
        /// </summary>
        public static void DeleteCsrCustomer(CsrCustomer csrCustomer)
        {
            KeyGroup key = GetKey(csrCustomer, DataOp.DEL, JsonMsgNames.CsrCustomer, null, isShow: true, methodName: "DeleteCsrCustomer");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[customerID]={0}", csrCustomer.CustomerID),
                OpPrimaryKey = csrCustomer.CustomerID.ToString()
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Filters on ProductID alone, unquoted, and repeats it in OpPrimaryKey.
        /// </summary>
        public static void DeleteCsrProduct(CsrProduct csrProduct)
        {
            KeyGroup key = GetKey(csrProduct, DataOp.DEL, JsonMsgNames.CsrProduct, null, isShow: true, methodName: "DeleteCsrProduct");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[productID]={0}", csrProduct.ProductID),
                OpPrimaryKey = csrProduct.ProductID.ToString()
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Removes one product charge row identified by three columns: ProductID unquoted, and
        /// Destination and MDSymbol quoted and escaped. For example, a Destination of O'Brien
        /// becomes [destination]='O''Brien'. OpPrimaryKey carries only ProductID, so the full row
        /// identity exists only in Content. The caller's source string is copied into Source and is
        /// empty when omitted.
        /// </summary>
        public static void DeleteCsrProductCharge(CsrProductCharge csrProductCharge, string source = "")
        {
            KeyGroup key = GetKey(csrProductCharge, DataOp.DEL, JsonMsgNames.CsrProductCharge, null, isShow: true, methodName: "DeleteCsrProductCharge");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[productID]={0} and [destination]='{1}' and [mdSymbol]='{2}'", csrProductCharge.ProductID, EscapeQuotes(csrProductCharge.Destination), EscapeQuotes(csrProductCharge.MDSymbol)),
                Source = source,
                OpPrimaryKey = csrProductCharge.ProductID.ToString()
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// The filter is keyed by ProductID alone, so it matches every row with that product ID.
        /// </summary>
        public static void DeleteCsrProductData(CsrProductData csrProductData)
        {
            KeyGroup key = GetKey(csrProductData, DataOp.DEL, JsonMsgNames.CsrProductData, null, isShow: true, methodName: "DeleteCsrProductData");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[productID]={0}", csrProductData.ProductID),
                OpPrimaryKey = csrProductData.ProductID.ToString()
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Shareholder deletes set no OpPrimaryKey; the row is identified only by the unquoted
        /// account ID and the quoted destination in Content. The source argument is passed through
        /// unchanged.
        /// </summary>
        public static void DeleteCsrShareHolder(CsrShareHolder csrShareHolder, string source = "")
        {
            KeyGroup key = GetKey(csrShareHolder, DataOp.DEL, JsonMsgNames.CsrShareholder, null, isShow: true, methodName: "DeleteCsrShareHolder");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[accountID]={0} and [destination]='{1}'", csrShareHolder.AccountID, EscapeQuotes(csrShareHolder.Destination)),
                Source = source
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// The list is used only by GetKey. The filter names just the account ID, so this message
        /// asks the server to delete every shareholder row of that account, whatever the list
        /// holds.
        /// </summary>
        public static void DeleteCsrShareHolder(int accountID, IEnumerable<CsrShareHolder> list, string source = "")
        {
            KeyGroup key = GetKey(list, DataOp.DEL, JsonMsgNames.CsrShareholder, null, isShow: true, methodName: "DeleteCsrShareHolder");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[accountID]={0}", accountID),
                Source = source
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// A null Exchange makes EscapeQuotes return null, and interpolation writes null as an
        /// empty string, which gives the filter [exchange]=''.
        /// </summary>
        public static void DeleteExchange(EX_Exchange item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.Exchange, null, isShow: true, methodName: "DeleteExchange");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[exchange]='{EscapeQuotes(item.Exchange)}'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Builds a three-column filter on destination, currency and trading day, all of which must
        /// match.
        /// </summary>
        public static void DeleteExchangeRate(EX_ExchangeRate item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExExchangeRate, null, isShow: true, methodName: "DeleteExchangeRate");
            // TradingDay.Date drops the time of day before formatting, so a value at 15:30 still
            // yields only the yyyy-MM-dd text. to_date with the pattern 'YYYY-MM-DD' then reads
            // that text back as a date inside the filter.
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[destination]='{EscapeQuotes(item.Destination)}' and [currency]='{EscapeQuotes(item.Currency)}' and [tradingDay]=to_date('{item.TradingDay.Date:yyyy-MM-dd}','YYYY-MM-DD')"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Filters on the quoted, escaped destination alone.
        /// </summary>
        public static void DeleteExDestination(EX_Destination item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExDestination, null, isShow: true, methodName: "DeleteExDestination");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[destination]='{EscapeQuotes(item.Destination)}'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Both MdSymbol and MdETFSymbol must match. The filter is built with +, which treats a
        /// null from EscapeQuotes as an empty string, so a null symbol compares against ''.
        /// </summary>
        public static void DeleteExETFBasket(EX_ETFBasket exETFBasket)
        {
            KeyGroup key = GetKey(exETFBasket, DataOp.DEL, JsonMsgNames.ExETFBasket, null, isShow: true, methodName: "DeleteExETFBasket");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = "[mdSymbol]='" + EscapeQuotes(exETFBasket.MdSymbol) + "' and [mdETFSymbol] = '" + EscapeQuotes(exETFBasket.MdETFSymbol) + "'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Matches every basket security row that has the given MdETFSymbol.
        /// </summary>
        public static void DeleteExETFSecurity(EX_ETFSecurity exETFSecurity)
        {
            KeyGroup key = GetKey(exETFSecurity, DataOp.DEL, JsonMsgNames.ExETFSecurity, null, isShow: true, methodName: "DeleteExETFSecurity");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = "[mdETFSymbol]='" + EscapeQuotes(exETFSecurity.MdETFSymbol) + "'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// FutureProductID is quoted and escaped as text.
        /// </summary>
        public static void DeleteExFutureType(EX_FutureType item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExFutureType, null, isShow: true, methodName: "DeleteExFutureType");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = "[futureProductID]='" + EscapeQuotes(item.FutureProductID) + "'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Filters on MdSymbol, quoted and escaped.
        /// </summary>
        public static void DeleteExMarginSecurity(EX_MarginSecurity item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExMarginSecurity, null, isShow: true, methodName: "DeleteExMarginSecurity");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = "[mdSymbol]='" + EscapeQuotes(item.MdSymbol) + "'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Unlike the other quoted-key deletes, this one also sets OpPrimaryKey. That value is
        /// TypeCode's plain ToString text, while Content carries the escaped, quoted form.
        /// </summary>
        public static void DeleteExPriceLimit(EX_PriceLimit exPriceLimit)
        {
            KeyGroup key = GetKey(exPriceLimit, DataOp.DEL, JsonMsgNames.ExPriceLimit, null, isShow: true, methodName: "DeleteExPriceLimit");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = "[typeCode]='" + EscapeQuotes(exPriceLimit.TypeCode) + "'",
                OpPrimaryKey = exPriceLimit.TypeCode.ToString()
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// SecurityTypeCode is quoted and escaped as text.
        /// </summary>
        public static void DeleteExSecurityType(EX_SecurityType item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExSecurityType, null, isShow: true, methodName: "DeleteExSecurityType");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[securityTypeCode]='{EscapeQuotes(item.SecurityTypeCode)}'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// SessionRuleCode is quoted and escaped as text.
        /// </summary>
        public static void DeleteExSessionRule(EX_SessionRule item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExSessionRule, null, isShow: true, methodName: "DeleteExSessionRule");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[sessionRuleCode]='{EscapeQuotes(item.SessionRuleCode)}'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Uses the same MdSymbol filter as DeleteExMarginSecurity and DeleteOption but sends it
        /// under the ExStock message name, so the message name decides which table the filter
        /// applies to.
        /// </summary>
        public static void DeleteExStock(EX_Stock item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExStock, null, isShow: true, methodName: "DeleteExStock");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = "[mdSymbol]='" + EscapeQuotes(item.MdSymbol) + "'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// The filter names only the exchange, so it matches every trading-day row of that exchange
        /// rather than one date.
        /// </summary>
        public static void DeleteExTradingDay(EX_TradingDay item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExTradingDay, null, isShow: true, methodName: "DeleteExTradingDay");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[exchange]='{EscapeQuotes(item.Exchange)}'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// TradingRuleCode is quoted and escaped as text.
        /// </summary>
        public static void DeleteExTradingRule(EX_TradingRule item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExTradingRule, null, isShow: true, methodName: "DeleteExTradingRule");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[tradingRuleCode]='{EscapeQuotes(item.TradingRuleCode)}'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Filters on MdSymbol under the ExOption message name.
        /// </summary>
        public static void DeleteOption(EX_Option item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExOption, null, isShow: true, methodName: "DeleteOption");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = "[mdSymbol]='" + EscapeQuotes(item.MdSymbol) + "'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Built with string.Format, which writes a null OptionTypeCode as an empty string, giving
        /// [optionTypeCode]=''.
        /// </summary>
        public static void DeleteOptionType(EX_OptionType item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExOptionType, null, isShow: true, methodName: "DeleteOptionType");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[optionTypeCode]='{0}'", EscapeQuotes(item.OptionTypeCode))
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// AccountID is quoted as text here, unlike the unquoted numeric accountID used by
        /// DeleteCsrAccount and the shareholder deletes.
        /// </summary>
        public static void DeleteSaftyConfigs(EX_SaftyConfigs item)
        {
            KeyGroup key = GetKey(item, DataOp.DEL, JsonMsgNames.ExSaftyConfigs, null, isShow: true, methodName: "DeleteSaftyConfigs");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[accountID]='{0}'", EscapeQuotes(item.AccountID))
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// DeskID is quoted and escaped as text.
        /// </summary>
        public static void DeleteSysDesk(SysDesk sysDesk)
        {
            KeyGroup key = GetKey(sysDesk, DataOp.DEL, JsonMsgNames.SysDesk, null, isShow: true, methodName: "DeleteSysDesk");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = $"[deskID]='{EscapeQuotes(sysDesk.DeskID)}'"
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// RoleID is written unquoted and also sent as OpPrimaryKey.
        /// </summary>
        public static void DeleteSysRole(SysRole sysRole)
        {
            KeyGroup key = GetKey(sysRole, DataOp.DEL, JsonMsgNames.SysRole, null, isShow: true, methodName: "DeleteSysRole");
            JsonReqMsg<string> msg = new JsonReqMsg<string>(DataOp.DEL, key.Key, null)
            {
                Content = string.Format("[roleID]={0}", sysRole.RoleID),
                OpPrimaryKey = sysRole.RoleID.ToString()
            };
            GALRETRA.UI.Utility.AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, GALRETRA.UI.Utility.JsonHelper.SwifterToJson(msg, JsonFormatterOptions.MultiReferencingNull)));
            Client.SendJsonRequest(key.MsgFullName, msg);
        }

        /// <summary>
        /// Turns any value into text for a single-quoted filter literal by doubling each single
        /// quote, so O'Neil becomes O''Neil and the quote does not end the literal. A null value
        /// gives null, which string.Format, interpolation and + all render as empty. Double quotes,
        /// brackets and all other characters pass through unchanged.
        /// </summary>
        private static string EscapeQuotes(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
