/*
 * Sends configuration and user edits to the server as JSON requests and keeps reference counts for
 * market-data subscriptions. Each upload gets a request ID and message name from GetKey, which
 * records the request in OptionDic; the payload is then wrapped in JsonReqMsg, logged and sent
 * through Client. The subscribe and unsubscribe methods share MarketSubMap (topic to subscriber
 * count): only a topic's first subscriber and its last unsubscriber reach the market data API. The
 * static constructor starts a loop that resubscribes queued ETF topics during the day. OnCsrUser
 * and OnCsrCustomer chain the login lookup of the user and then the customer.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
namespace GALRETRA.UI.Net
{
	public partial class HttpChannel
	{
		/// <summary>
		/// Taken by both UnSubETF overloads and by the background resubscribe, so a count check and
		/// the server call that depends on it happen as one step.
		/// </summary>
		private static readonly object etfSubLock = new object();

		public static void UploadExTradingRule(EX_TradingRule item)
		{
			// Every upload follows the same pattern. GetKey records the request and yields the ID
			// and a message name such as "ExTradingRule_UPDF". The whole object is the payload,
			// and the log text is built inside a delegate handed to the logger.
			KeyGroup key = GetKey(item, DataOp.UPDF, JsonMsgNames.ExTradingRule, null, true, "UploadExTradingRule");
			JsonReqMsg<EX_TradingRule> jsonReqMsg = new JsonReqMsg<EX_TradingRule>(DataOp.UPDF, key.Key, item);
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadOption(EX_Option item)
		{
			KeyGroup key = GetKey(item, DataOp.UPDF, JsonMsgNames.ExOption, null, true, "UploadOption");
			JsonReqMsg<EX_Option> jsonReqMsg = new JsonReqMsg<EX_Option>(DataOp.UPDF, key.Key, item);
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadOptionType(EX_OptionType item)
		{
			KeyGroup key = GetKey(item, DataOp.UPDF, JsonMsgNames.ExOptionType, null, true, "UploadOptionType");
			JsonReqMsg<EX_OptionType> jsonReqMsg = new JsonReqMsg<EX_OptionType>(DataOp.UPDF, key.Key, item);
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadSaftyConfigs(EX_SaftyConfigs saftyConfigs)
		{
			KeyGroup key = GetKey(saftyConfigs, DataOp.UPDF, JsonMsgNames.ExSaftyConfigs, null, true, "UploadSaftyConfigs");
			// OpPrimaryKey carries the record's ID as text beside the payload.
			// UploadExTradingRule, UploadOption, UploadOptionType and UserUnlock leave it unset.
			JsonReqMsg<EX_SaftyConfigs> jsonReqMsg = new JsonReqMsg<EX_SaftyConfigs>(DataOp.UPDF, key.Key, saftyConfigs)
			{
				OpPrimaryKey = saftyConfigs.AccountID.ToString()
			};
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadSiteInfo(CsrUser item)
		{
			// UPDP sends a partial update. The message text names the user in the recorded
			// request, and the payload is a condition plus the columns to set, not the whole
			// object.
			KeyGroup key = GetKey(item, DataOp.UPDP, JsonMsgNames.SysUser, string.Format("[{0}][{1}]修改", item.UserID, item.UserName), true, "UploadSiteInfo");
			// Example: UserID 7 gives "cnd" = "[userID]=7". siteInfos is stored as a JSON string
			// inside "set", and an empty string is sent if ToJson returns null.
			JsonReqMsg<Dictionary<string, object>> jsonReqMsg = new JsonReqMsg<Dictionary<string, object>>(DataOp.UPDP, key.Key, new Dictionary<string, object>
			{
				{
					"cnd",
					string.Format("[userID]={0}", item.UserID)
				},
				{
					"set",
					new Dictionary<string, object>
					{
						{
							"siteInfos",
							JsonHelper.ToJson(item.SiteInfos, Formatting.None) ?? ""
						}
					}
				}
			})
			{
				OpPrimaryKey = item.UserID.ToString()
			};
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadSysConfig(SysConfig dicConfigs)
		{
			KeyGroup key = GetKey(dicConfigs, DataOp.UPDP, JsonMsgNames.SysConfig, null, true, "UploadSysConfig");
			// The payload is the dictionary built by GetDic, not the SysConfig object, sent under
			// the name "SysConfig_UPDP".
			JsonReqMsg<Dictionary<string, string>> jsonReqMsg = new JsonReqMsg<Dictionary<string, string>>(DataOp.UPDP, key.Key, dicConfigs.GetDic());
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadSysDesk(SysDesk sysDesk)
		{
			KeyGroup key = GetKey(sysDesk, DataOp.UPDF, JsonMsgNames.SysDesk, null, true, "UploadSysDesk");
			JsonReqMsg<SysDesk> jsonReqMsg = new JsonReqMsg<SysDesk>(DataOp.UPDF, key.Key, sysDesk)
			{
				OpPrimaryKey = sysDesk.DeskID.ToString()
			};
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadSysRole(SysRole sysRole)
		{
			KeyGroup key = GetKey(sysRole, DataOp.UPDF, JsonMsgNames.SysRole, null, true, "UploadSysRole");
			JsonReqMsg<SysRole> jsonReqMsg = new JsonReqMsg<SysRole>(DataOp.UPDF, key.Key, sysRole)
			{
				OpPrimaryKey = sysRole.RoleID.ToString()
			};
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadSysTradeGroup(SysTradeGroup sysTradeGroup)
		{
			KeyGroup key = GetKey(sysTradeGroup, DataOp.UPDF, JsonMsgNames.SysTradeGroup, null, true, "UploadSysTradeGroup");
			JsonReqMsg<SysTradeGroup> jsonReqMsg = new JsonReqMsg<SysTradeGroup>(DataOp.UPDF, key.Key, sysTradeGroup)
			{
				OpPrimaryKey = sysTradeGroup.GroupID.ToString()
			};
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadSysTradeProcess(SysTradeProcess sysTradeProcess)
		{
			KeyGroup key = GetKey(sysTradeProcess, DataOp.UPDF, JsonMsgNames.SysTradeProcess, null, true, "UploadSysTradeProcess");
			JsonReqMsg<SysTradeProcess> jsonReqMsg = new JsonReqMsg<SysTradeProcess>(DataOp.UPDF, key.Key, sysTradeProcess)
			{
				OpPrimaryKey = sysTradeProcess.ProcessID.ToString()
			};
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UploadSysUser(SysUser sysUser)
		{
			KeyGroup key = GetKey(sysUser, DataOp.UPDF, JsonMsgNames.SysUser, null, true, "UploadSysUser");
			JsonReqMsg<SysUser> jsonReqMsg = new JsonReqMsg<SysUser>(DataOp.UPDF, key.Key, sysUser)
			{
				OpPrimaryKey = sysUser.UserID.ToString()
			};
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		public static void UserUnlock(CsrUser csrUser)
		{
			// The unlock is sent as the UPDF operation on the CsrUser message.
			KeyGroup key = GetKey(csrUser, DataOp.UPDF, JsonMsgNames.CsrUser, null, true, "UserUnlock");
			JsonReqMsg<CsrUser> jsonReqMsg = new JsonReqMsg<CsrUser>(DataOp.UPDF, key.Key, csrUser);
			AppLog.ManageLogger.Info(() => string.Format("[Client]:[{0}] {1}", key.MsgFullName, JsonHelper.SwifterToJson(jsonReqMsg, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)));
			Client.SendJsonRequest(key.MsgFullName, jsonReqMsg);
		}

		/// <summary>
		/// Creates a request ID, logs it with the caller's name, works out the message name, and
		/// files an Option holding the operation, object, current time, message and isShow under
		/// that ID. The returned KeyGroup pairs the ID with the name that callers send as
		/// MsgFullName.
		/// </summary>
		private static KeyGroup GetKey(object obj, DataOp? dataOp, JsonMsgNames jsonMsgNames, string message = null, bool isShow = true, [CallerMemberName] string methodName = null)
		{
			long key = CreateKey();
			AppLog.ShellLogger.Info(() => string.Format("请求ID:[{0}],请求名称[{1}]", key, methodName));
			// The message name is the enum name alone, or the name and the operation joined by an
			// underscore, for example "SysUser_UPDP" for JsonMsgNames.SysUser with
			// DataOp.UPDP.
			string i = string.Format("{0}", jsonMsgNames);
			if (dataOp.HasValue)
			{
				i = string.Format("{0}_{1}", jsonMsgNames, dataOp);
			}
			// If the ID is already present, TryAdd keeps the existing entry and returns false. The
			// result is not checked.
			OptionDic.TryAdd(key, new Option(dataOp, obj, DateTime.Now, message, isShow));
			return new KeyGroup(key, i);
		}

		/// <summary>
		/// Second step of the login lookup. It acts only on non-empty replies tagged "HttpChannel"
		/// and reads LoginInfo.CsrUser, so OnCsrUser must already have set it. Find yields null
		/// when no customer matches, and "UserInfoKey" is released either way.
		/// </summary>
		private static void OnCsrCustomer(NetData<List<CsrCustomer>> obj)
		{
			if (obj.Source == "HttpChannel" && obj.Data != null && obj.Data.Count > 0)
			{
				LoginInfo.CsrCustomer = obj.Data.Find((CsrCustomer i) => i.CustomerID == LoginInfo.CsrUser.CustomerID);
				SemaphoreHelper.Release("UserInfoKey", 0);
			}
		}

		/// <summary>
		/// Picks the user whose UserID equals LoginInfo.UserName. Only when one matches does it
		/// request that user's customer, tagged "HttpChannel", the source OnCsrCustomer checks for.
		/// With no match, no customer request goes out and this path does not release
		/// "UserInfoKey".
		/// </summary>
		private static void OnCsrUser(NetData<List<CsrUser>> obj)
		{
			if (obj.Source == "HttpChannel" && obj.Data != null && obj.Data.Count > 0)
			{
				LoginInfo.CsrUser = obj.Data.Find((CsrUser i) => i.UserID == LoginInfo.UserName);
				if (LoginInfo.CsrUser != null)
				{
					GetCsrCustomer(LoginInfo.CsrUser.CustomerID, "HttpChannel", true);
				}
			}
		}

		static HttpChannel()
		{
			Client = UIClient.Instance;
			OptionDic = new ConcurrentDictionary<long, Option>();
			SelfIncrement = 0L;
			syncObject = new object();
			// SortedSet orders items by SubETFParamComparer, so the loop takes the item that sorts
			// first, not the oldest. A parameter the comparer ranks equal to one already queued is
			// not added again.
			etfQueue = new SortedSet<SubETFParam>(new SubETFParamComparer());
			etfReSubCountMap = new ConcurrentDictionary<SubETFParam, Action<com.dalbevan.galretra.mdapi.ETFArbMarketData>>();
			// Topic string to the number of current subscribers. The unsubscribe paths remove an
			// entry when its count reaches 0.
			MarketSubMap = new ConcurrentDictionary<string, int>();
			// Writes every topic with its count, and then the number of topics, as one log line.
			DelayPrintSubList = new DelayNotification<bool>(delegate(bool value)
			{
				AppLog.MarketDataLogger.Info($"{string.Join(" ", MarketSubMap.Select((KeyValuePair<string, int> i) => $"代码:[{i.Key}],订阅数量:[{i.Value}]"))}订阅代码数量:[{MarketSubMap.Count}]");
			}, false, 300, true);
			// Started once, when the class is first used. The loop runs on one thread, so an item
			// sleeping until its ReSubTime holds back every item behind it. Once the local hour
			// reaches 17 the condition fails and the loop ends, and queued items are no longer
			// handled in this process.
			Task.Run(delegate
			{
				try
				{
					while (DateTime.Now.Hour <= 16)
					{
						SubETFParam subETFParam = etfQueue.FirstOrDefault();
						if (subETFParam != null)
						{
							// The item is removed before any waiting, so it is handled once. If
							// the checks below fail it is dropped, not put back.
							etfQueue.Remove(subETFParam);
							// Nothing is resubscribed before 9:15:05 local time. For example, an
							// item taken at 9:10:00 waits 5 min 5 s, then waits for its own
							// ReSubTime as well if that is later.
							if (DateTime.Now.TimeOfDay < new TimeSpan(9, 15, 5))
							{
								Thread.Sleep(new TimeSpan(9, 15, 5) - DateTime.Now.TimeOfDay);
							}
							if (DateTime.Now.TimeOfDay < subETFParam.ReSubTime)
							{
								Thread.Sleep(subETFParam.ReSubTime - DateTime.Now.TimeOfDay);
							}
							int refCount;
							// Only topics that someone still holds (count above 0), and for which
							// DataCoachGet returns an ETF security, are resubscribed. SubCount on
							// the parameter is raised once per attempt.
							if (MarketSubMap.TryGetValue(subETFParam.ToString(), out refCount) && refCount > 0 && DataCoachGet.GetETFSecurity(subETFParam.ToString()) != null)
							{
								subETFParam.SubCount++;
								// Runs on its own task, so the one-second pause inside does not
								// stall the loop.
								Task.Run(delegate
								{
									try
									{
										// The resubscribe goes to the server directly and leaves
										// the reference count as it is, so it is sent whatever the
										// count. The subscribe is sent only if the feed is still
										// counted after the pause.
										string topicStr = subETFParam.ToString();
										Client.MarketDataApi.UnSubscribe(topicStr, GetKey(null, true, "UnSubETF"));
										Thread.Sleep(1000);
										long subKey = GetKey(null, true, "SubETF");
										// Sharing etfSubLock with UnSubETF means a release made
										// during the pause is seen here, and no server
										// subscription is started for a topic whose count is
										// already 0.
										lock (etfSubLock)
										{
											int count;
											if (MarketSubMap.TryGetValue(topicStr, out count) && count > 0)
											{
												ActionETF(subETFParam);
												Client.MarketDataApi.Subscribe(topicStr, subKey);
											}
										}
										// Logged whether or not the subscribe was actually sent.
										AppLog.ManageLogger.Warn($"[行情订阅无回报],subETFParam:{subETFParam},进行重新订阅");
									}
									catch (Exception ex)
									{
										AppLog.ManageLogger.Error(ex);
									}
								});
							}
						}
						Thread.Sleep(1000);
					}
				}
				catch (Exception e)
				{
					AppLog.ManageLogger.Error(e);
				}
			});
		}

		/// <summary>
		/// The first caller for a topic adds it with count 1 and, when the topic is well-formed,
		/// runs ActionETF and subscribes. Later callers only raise the count. When disconnected,
		/// nothing is counted. A first call with a malformed topic still sets the count to 1 but
		/// sends no request.
		/// </summary>
		public static void SubETF(SubETFParam topicETF)
		{
			try
			{
				string topicETFStr = topicETF.ToString();
				string[] topicParts = topicETFStr?.Split('.');
				long key = GetKey(null, true, "SubETF");
				if (Client.MarketDataApi.IsConnected)
				{
					if (!MarketSubMap.TryAdd(topicETFStr, 1))
					{
						MarketSubMap[topicETFStr]++;
						PrintSubList();
						return;
					}
					else if (topicParts != null && topicParts.Length == 2 && !topicParts[0].IsEmpty() && !topicParts[1].IsEmpty())
					{
						ActionETF(topicETF);
						Client.MarketDataApi.Subscribe(topicETFStr, key);
						AppLog.MarketDataLogger.Info($"行情订阅:{"SubETF"}-{topicETFStr},requestID:{key}");
					}
				}
				else
				{
					AppLog.MarketDataLogger.Warn("行情服务已断开");
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}

		/// <summary>
		/// Same counting for a batch, with one server request for all new topics and no format
		/// check. When disconnected it only logs the topics and the counts stay as they are.
		/// </summary>
		public static void SubETF(IEnumerable<SubETFParam> topics)
		{
			try
			{
				if (!topics.IsEmpty())
				{
					List<string> list = topics.Select((SubETFParam i) => i.ToString()).ToList();
					long key = GetKey(null, true, "SubETF");
					if (Client.MarketDataApi.IsConnected)
					{
						// Walks from the end so that removing an already-counted topic does not
						// shift entries not yet visited. Example: for ["A","A"] with A unknown,
						// index 1 adds A at 1, index 0 raises it to 2 and removes one "A", so the
						// server gets ["A"] once.
						for (int remaining = list.Count; remaining > 0; remaining--)
						{
							string topic = list[remaining - 1];
							if (!MarketSubMap.TryAdd(topic, 1))
							{
								MarketSubMap[topic]++;
								list.Remove(topic);
							}
						}
						if (!list.IsEmpty())
						{
							ActonETF(list);
							Client.MarketDataApi.Subscribe(list, key);
							AppLog.MarketDataLogger.Info($"SubETF:arb_{JsonHelper.ToJson(list, Formatting.None)},key:{key}");
						}
					}
					else
					{
						AppLog.MarketDataLogger.Warn("行情服务已断开");
						AppLog.MarketDataLogger.Info($"行情订阅:{"SubETF"}-{JsonHelper.ToJson(list, Formatting.None)},requestID:{key}");
					}
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}

		/// <summary>
		/// Same counting as the single SubETF, without ActionETF. The server gets the topic in
		/// lower case while MarketSubMap keeps the caller's casing, so "A.B" and "a.b" are separate
		/// keys that are both sent as "a.b".
		/// </summary>
		public static void SubStock(string topic)
		{
			try
			{
				string[] topicParts = topic?.Split('.');
				long key = GetKey(null, true, "SubStock");
				if (Client.MarketDataApi.IsConnected)
				{
					if (!MarketSubMap.TryAdd(topic, 1))
					{
						MarketSubMap[topic]++;
						PrintSubList();
						return;
					}
					else if (topicParts != null && topicParts.Length == 2 && !topicParts[0].IsEmpty() && !topicParts[1].IsEmpty())
					{
						Client.MarketDataApi.Subscribe(topic.ToLower(), key);
						AppLog.MarketDataLogger.Info($"行情订阅:{"SubStock"}-{topic},requestID:{key}");
					}
				}
				else
				{
					AppLog.MarketDataLogger.Warn("行情服务已断开");
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}

		public static void SubStock(IEnumerable<string> topics)
		{
			try
			{
				// The copy is taken before the empty check. Only topics not yet counted are
				// lowercased and sent in one request.
				List<string> list = topics.ToList();
				if (!topics.IsEmpty())
				{
					long key = GetKey(null, true, "SubStock");
					if (Client.MarketDataApi.IsConnected)
					{
						for (int remaining = list.Count; remaining > 0; remaining--)
						{
							string topic = list[remaining - 1];
							if (!MarketSubMap.TryAdd(topic, 1))
							{
								MarketSubMap[topic]++;
								list.Remove(topic);
							}
						}
						if (!list.IsEmpty())
						{
							Client.MarketDataApi.Subscribe(list.Select((string i) => i.ToLower()).ToList(), key);
							AppLog.MarketDataLogger.Info($"行情订阅:{"SubStock"}-{JsonHelper.ToJson(list, Formatting.None)},requestID:{key}");
						}
					}
					else
					{
						AppLog.MarketDataLogger.Warn("行情服务已断开");
					}
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}

		/// <summary>
		/// Decrements the count under etfSubLock. Only the call that takes it to 0 removes the key
		/// and, for a well-formed topic, unsubscribes on the server. Example: count 2 becomes 1
		/// with no request; count 1 becomes 0, the key goes and the unsubscribe is sent. Unknown
		/// topics change nothing. When disconnected, a toast is shown and the counts stay as they
		/// are.
		/// </summary>
		public static void UnSubETF(SubETFParam topicETF)
		{
			try
			{
				string topicETFStr = topicETF.ToString();
				string[] topicParts = topicETFStr?.Split('.');
				long key = GetKey(null, true, "UnSubETF");
				if (Client.MarketDataApi.IsConnected)
				{
					lock (etfSubLock)
					{
						if (MarketSubMap.ContainsKey(topicETFStr))
						{
							int count = MarketSubMap[topicETFStr];
							// The read and the write are separate steps on the ConcurrentDictionary,
							// held together by the lock against the background resubscribe.
							MarketSubMap[topicETFStr] = count - 1;
							if (MarketSubMap[topicETFStr] == 0)
							{
								MarketSubMap.TryRemove(topicETFStr, out count);
								if (topicParts != null && topicParts.Length == 2 && !topicParts[0].IsEmpty() && !topicParts[1].IsEmpty())
								{
									Client.MarketDataApi.UnSubscribe(topicETFStr, key);
								}
							}
						}
					}
				}
				else
				{
					Toast.Show("[行情服务]已断开");
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}

		public static void UnSubETF(IEnumerable<SubETFParam> topics)
		{
			try
			{
				if (!topics.IsEmpty())
				{
					long key = GetKey(null, true, "UnSubETF");
					if (Client.MarketDataApi.IsConnected)
					{
						List<string> list = topics.Select((SubETFParam i) => i.ToString()).ToList();
						// unsubscribeList collects only topics whose count reached 0, so one batched
						// unsubscribe covers them all.
						List<string> unsubscribeList = new List<string>();
						lock (etfSubLock)
						{
							// Each duplicate decrements separately. ["A","A"] with count 2 ends at
							// 0 and A is unsubscribed once; with count 1, the second entry finds
							// no key and is skipped. No format check is made here.
							for (int remaining = list.Count; remaining > 0; remaining--)
							{
								string topic = list[remaining - 1];
								if (MarketSubMap.ContainsKey(topic))
								{
									int count = MarketSubMap[topic];
									MarketSubMap[topic] = count - 1;
									if (MarketSubMap[topic] == 0)
									{
										MarketSubMap.TryRemove(topic, out count);
										unsubscribeList.Add(topic);
									}
								}
							}
							if (!unsubscribeList.IsEmpty())
							{
								Client.MarketDataApi.UnSubscribe(unsubscribeList, key);
							}
						}
					}
					else
					{
						Toast.Show("[行情服务]已断开");
					}
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}

		/// <summary>
		/// Clears every count and asks the server to drop all subscriptions, but only when
		/// connected and something is counted. When disconnected the map is kept, so the counts
		/// remain for a later ReSubscribeAll.
		/// </summary>
		public static void UnSubscribeAll()
		{
			try
			{
				if (Client.MarketDataApi.IsConnected)
				{
					if (!MarketSubMap.IsEmpty)
					{
						MarketSubMap.Clear();
						Client.MarketDataApi.UnSubscribeAll();
					}
				}
				else
				{
					Toast.Show("[行情服务]已断开");
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}

		/// <summary>
		/// Sends one subscribe for every counted topic and leaves the counts unchanged. Keys go as
		/// stored, so stock topics are not lowercased here, and ActionETF is not run.
		/// </summary>
		public static void ReSubscribeAll()
		{
			try
			{
				if (Client.MarketDataApi.IsConnected)
				{
					if (MarketSubMap.Any())
					{
						long key = GetKey(null, true, "ReSubscribeAll");
						List<string> list = MarketSubMap.Keys.ToList();
						Client.MarketDataApi.Subscribe(list, key);
						AppLog.MarketDataLogger.Info($"行情重新订阅:{"ReSubscribeAll"}-{JsonHelper.ToJson(list, Formatting.None)},requestID:{key}");
					}
				}
				else
				{
					Toast.Show("[行情服务]已断开");
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}

		/// <summary>
		/// Same release rule as the single UnSubETF, but it sends the lowercase topic and the count
		/// change is made without etfSubLock.
		/// </summary>
		public static void UnSubStock(string topic)
		{
			try
			{
				string[] topicParts = topic?.Split('.');
				long key = GetKey(null, true, "UnSubStock");
				if (Client.MarketDataApi.IsConnected)
				{
					if (MarketSubMap.ContainsKey(topic))
					{
						int count = MarketSubMap[topic];
						MarketSubMap[topic] = count - 1;
						if (MarketSubMap[topic] == 0)
						{
							MarketSubMap.TryRemove(topic, out count);
							if (topicParts != null && topicParts.Length == 2 && !topicParts[0].IsEmpty() && !topicParts[1].IsEmpty())
							{
								Client.MarketDataApi.UnSubscribe(topic.ToLower(), key);
							}
						}
					}
				}
				else
				{
					Toast.Show("[行情服务]已断开");
				}
				PrintSubList();
			}
			catch (Exception e)
			{
				AppLog.MarketDataLogger.Error(e);
			}
		}
	}
}
