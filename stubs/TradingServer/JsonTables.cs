// The management records of the trading server stand-in: the JSON messages the client sends on
// the managing socket (HttpChannel / UIClient.SendJsonRequest).
using com.dalbevan.galretra.api.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace TradingServer
{
    /// <summary>
    /// One table per message name. A message is named "{JsonMsgNames}_{DataOp}" (or only the name,
    /// with the operation in the body's Op) and carries a JsonReqMsg {UserID, UserToken,
    /// ClientReqUID, Content, Op, OpPrimaryKey, Source}; records are keyed by OpPrimaryKey, or by a
    /// number the table gives when an added record has none.
    /// </summary>
    internal class JsonTables
    {
        private static readonly string[] DataOps = { "ADD", "DEL", "UPDF", "UPDP", "QUYF", "QUYP", "ADDALL", "NONE" };

        private readonly Dictionary<string, Dictionary<string, JToken>> tables = new Dictionary<string, Dictionary<string, JToken>>();
        private long lastKey;

        /// <summary>
        /// Returns the reply body (a JsonRepMsg): an add answers with the new record's key, a
        /// query with all the records of the table, a failed update or delete with FAIL and the
        /// reason.
        /// </summary>
        public string Handle(string messageName, string body)
        {
            var request = JObject.Parse(body);
            string table = messageName;
            string op = (string)request["Op"];
            int split = messageName.LastIndexOf('_');
            if (split > 0 && DataOps.Contains(messageName.Substring(split + 1)))
            {
                table = messageName.Substring(0, split);
                op = messageName.Substring(split + 1);
            }
            Dictionary<string, JToken> records;
            if (!tables.TryGetValue(table, out records))
            {
                records = new Dictionary<string, JToken>();
                tables.Add(table, records);
            }

            string key = (string)request["OpPrimaryKey"];
            JToken content = request["Content"];
            var reply = new JsonRepMsg<JToken>(request["ClientReqUID"]?.ToString(), ResultFlag.OK, "", (string)request["Source"]);
            reply.last = true;
            switch (op)
            {
                case "ADD":
                case "ADDALL":
                    if (content is JArray)
                    {
                        foreach (var item in content)
                        {
                            records[(++lastKey).ToString()] = item;
                        }
                    }
                    else
                    {
                        key = string.IsNullOrEmpty(key) ? (++lastKey).ToString() : key;
                        records[key] = content;
                        reply.content = key;
                    }
                    break;
                case "UPDF":
                case "UPDP":
                case "DEL":
                    if (string.IsNullOrEmpty(key) || !records.ContainsKey(key))
                    {
                        reply.flag = ResultFlag.FAIL;
                        reply.text = string.Format("No record {0} in {1}.", key, table);
                    }
                    else if (op == "DEL")
                    {
                        records.Remove(key);
                    }
                    else if (op == "UPDP" && records[key] is JObject && content is JObject)
                    {
                        ((JObject)records[key]).Merge(content);
                    }
                    else
                    {
                        records[key] = content;
                    }
                    break;
                default:
                    reply.content = new JArray(records.Values);
                    break;
            }
            return JsonConvert.SerializeObject(reply);
        }
    }
}
