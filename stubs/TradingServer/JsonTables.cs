// The management records of the trading server stand-in: the JSON messages the client sends on
// the managing socket (HttpChannel / UIClient.SendJsonRequest).
using com.dalbevan.galretra.api.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace TradingServer
{
    /// <summary>
    /// One table per message name. A message is named "{JsonMsgNames}_{DataOp}" (or only the name,
    /// with the operation in the body's Op) and carries a JsonReqMsg {UserID, UserToken,
    /// ClientReqUID, Content, Op, OpPrimaryKey, Source}; records are keyed by OpPrimaryKey, or by the
    /// key in the record's key field, or by a number the table gives when an added record has none.
    /// </summary>
    internal class JsonTables
    {
        private static readonly string[] DataOps = { "ADD", "DEL", "UPDF", "UPDP", "QUYF", "QUYP", "ADDALL", "NONE" };

        private static readonly Regex Condition = new Regex(@"^\[(\w+)\]\s*(?:=\s*('[^']*'|[\w.-]+)|in\s*\(([^)]*)\))$", RegexOptions.IgnoreCase);

        /// <summary>
        /// The key field of each table whose records the screens send whole without a key (uploads,
        /// and modifies sent as adds), as the client's record marks it ([Column(IsPrimaryKey =
        /// true)]; the fields joined by commas where it marks several); it does not end in ID, or
        /// is not named after the table (ExSaftyConfigs' AccountID, which its modify names; a
        /// product's data, one a product; a product's charge and a shareholder account, which the
        /// client deletes by these fields).
        /// </summary>
        private static readonly Dictionary<string, string> UploadKeys = new Dictionary<string, string>
        {
            { "ExTradingRule", "TradingRuleCode" }, { "ExOption", "MdSymbol" }, { "ExOptionType", "OptionTypeCode" },
            { "Exchange", "Exchange" }, { "ExDestination", "Destination" }, { "ExTradingDay", "Exchange" },
            { "ExSessionRule", "SessionRuleCode" }, { "ExSecurityType", "SecurityTypeCode" }, { "ExStock", "MdSymbol" },
            { "ExMarginSecurity", "MdSymbol" }, { "ExExchangeRate", "Currency,Destination,TradingDay" },
            { "ExETFSecurity", "MdETFSymbol" }, { "ExETFBasket", "MdETFSymbol,MdSymbol" }, { "ExPriceLimit", "TypeCode" },
            { "ExSaftyConfigs", "AccountID" }, { "ExSecurityCustomType", "CustomTypeCode" }, { "CsrProductData", "ProductID" },
            { "CsrProductCharge", "ProductID,Destination,MDSymbol" }, { "CsrShareholder", "AccountID,Destination" },
            { "RskTemplate", "TemplateCode" }, { "RskType", "TypeCode" }
        };

        private readonly Dictionary<string, Dictionary<string, JToken>> tables = new Dictionary<string, Dictionary<string, JToken>>();
        private long lastKey;

        /// <summary>
        /// Returns the reply body (a JsonRepMsg): an add answers with the new record's key, a
        /// query with the records of the table that pass its filter (UserPermission with the
        /// asking user's permissions), a failed update or delete
        /// with FAIL and the reason.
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
            var records = Table(table);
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
                            records[NewKey(table, item)] = item;
                        }
                    }
                    else
                    {
                        // An add with the key of a record the table keeps replaces it: the
                        // base-data screens send their modifies as adds.
                        key = records.Keys.FirstOrDefault(k => SameKey(table, records[k], content))
                            ?? (string.IsNullOrEmpty(key) || key == "0" ? NewKey(table, content) : key);
                        records[key] = content;
                        // The client takes an added shareholder account's answer as its AccountID.
                        reply.content = table == "CsrShareholder" ? content["AccountID"] : key;
                    }
                    break;
                case "UPDF":
                case "UPDP":
                case "DEL":
                    // A string body, or the "cnd" of a {cnd, set} body, is the filter that
                    // picks the records when the key names none.
                    string filter = content?.Type == JTokenType.String ? (string)content : (string)(content as JObject)?["cnd"];
                    if (table == "DataArchive")
                    {
                        // 强制归档 (GetDataArchive) comes as a delete whose body is the day to
                        // archive; the stand-in keeps no days apart, so the archive is done at
                        // once: its result is kept by day as the EodArchiveResult that 归档结果
                        // queries, and answered (a DataArchive).
                        var result = new JObject { ["ArchiveDate"] = content, ["ArchiveType"] = "Manual", ["Text"] = string.Format("Archived {0}.", content) };
                        Table("EodArchiveResult")[(string)content] = result;
                        reply.content = new JObject { ["Text"] = result["Text"] };
                        break;
                    }
                    if (table == "SysConfig" && op == "UPDP" && filter == null && content is JObject)
                    {
                        // UploadSysConfig sends the settings as one {name: value} object with no
                        // key: the table is the single SysConfig record, kept as the {Name, Value}
                        // pairs that the client's SysConfig (a list of NameValuePair) reads back.
                        foreach (var setting in ((JObject)content).Properties())
                        {
                            records[setting.Name] = new JObject { ["Name"] = setting.Name, ["Value"] = setting.Value };
                        }
                        break;
                    }
                    // An UPDF with neither key nor filter carries the whole record
                    // (UploadExTradingRule, UploadOption, UploadOptionType): it replaces the
                    // record that has the same key.
                    // A key that names no record the filter picks (DeleteRskSymbolSet's key is
                    // the rule's ID) leaves the choice to the filter.
                    var keys = !string.IsNullOrEmpty(key) && records.ContainsKey(key) && (filter == null || Matches(records[key], filter) != false) ? new List<string> { key }
                        : records.Keys.Where(k => filter != null ? Matches(records[k], filter) == true
                            : op == "UPDF" && SameKey(table, records[k], content)).ToList();
                    if (keys.Count == 0)
                    {
                        reply.flag = ResultFlag.FAIL;
                        reply.text = string.Format("No record {0} in {1}.", key ?? filter, table);
                    }
                    foreach (var k in keys)
                    {
                        if (op == "DEL")
                        {
                            records.Remove(k);
                        }
                        else if (op == "UPDP" && records[k] is JObject && content is JObject)
                        {
                            ((JObject)records[k]).Merge(content["set"] ?? content);
                        }
                        else
                        {
                            records[k] = content;
                        }
                    }
                    break;
                case "NONE":
                    // An action: done, answered with what it was asked about. An account's
                    // password check or data sync marks the account's record, which the product
                    // screen reloads after it.
                    var account = table == "AccountPwdCheck" || table == "AccountSync" ? Find("CsrAccount", "AccountID", (string)content?["AccountID"]) : null;
                    if (account != null)
                    {
                        account[table == "AccountPwdCheck" ? "IsPassChecked" : "IsDataSynchronized"] = true;
                    }
                    reply.content = content;
                    break;
                default:
                    // FullSecurityCustomType is every customer's custom types (the risk-rule
                    // editors' list), which ExSecurityCustomType keeps.
                    reply.content = table == "UserPermission" ? UserPermission((string)request["UserID"])
                        : new JArray((table == "FullSecurityCustomType" ? Records("ExSecurityCustomType") : records.Values.AsEnumerable()).Where(r => content?.Type != JTokenType.String || Matches(r, (string)content) != false));
                    break;
            }
            // A reply without content or source leaves them out: the client reads a content of
            // null as a value to decode.
            return JsonConvert.SerializeObject(reply, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>
        /// Adds the records of a file {table: [records]} (the records the server starts with); a
        /// record is keyed by the number in its key field (see NewKey), or gets a new key.
        /// </summary>
        public void Load(string path)
        {
            foreach (var table in JObject.Parse(File.ReadAllText(path)).Properties())
            {
                var records = new Dictionary<string, JToken>();
                tables[table.Name] = records;
                foreach (var record in table.Value)
                {
                    long id = 0;
                    var field = KeyField(table.Name, record);
                    if (field == null || !long.TryParse(field.Value.ToString(), out id) || id == 0)
                    {
                        records[NewKey(table.Name, record)] = record;
                        continue;
                    }
                    lastKey = Math.Max(lastKey, id);
                    records[id.ToString()] = record;
                }
            }
        }

        /// <summary>
        /// A user's permissions as the administration screens keep them: the menus of the user's
        /// role (SysRole) and the accounts the user's record grants (CsrUser, else SysUser);
        /// empty for a user without a record.
        /// </summary>
        private JObject UserPermission(string userId)
        {
            var user = UserRecord(userId);
            var role = Find("SysRole", "RoleID", (string)user?["RoleID"]);
            return new JObject
            {
                ["AccountPermission"] = user?["ProductPermissions"] ?? new JObject(),
                ["MenuPermissions"] = role?["MenuPermissions"] ?? new JArray()
            };
        }

        /// <summary>
        /// A user's record: 用户管理's (CsrUser), else 系统用户's (SysUser).
        /// </summary>
        public JObject UserRecord(string userId)
        {
            return Find("CsrUser", "UserID", userId) ?? Find("SysUser", "UserID", userId);
        }

        public JObject Find(string table, string field, string value)
        {
            Dictionary<string, JToken> records;
            return value == null || !tables.TryGetValue(table, out records) ? null
                : records.Values.OfType<JObject>().FirstOrDefault(r => (string)r[field] == value);
        }

        /// <summary>
        /// The records a table holds now; none for a table that holds none.
        /// </summary>
        public IEnumerable<JObject> Records(string table)
        {
            Dictionary<string, JToken> records;
            return tables.TryGetValue(table, out records) ? records.Values.OfType<JObject>().ToList() : new List<JObject>();
        }

        /// <summary>
        /// Adds a record the server makes, under the table's next key.
        /// </summary>
        public void Add(string table, JObject record)
        {
            Table(table)[NewKey(table, record)] = record;
        }

        private Dictionary<string, JToken> Table(string table)
        {
            Dictionary<string, JToken> records;
            if (!tables.TryGetValue(table, out records))
            {
                records = new Dictionary<string, JToken>();
                tables.Add(table, records);
            }
            return records;
        }

        /// <summary>
        /// Gives an added record the key the client typed into its key field (a user's number, a
        /// custom type's code), else the table's next key, which it writes into the key field when
        /// that is still empty (0, or no code: the client writes the key it is given there).
        /// </summary>
        private string NewKey(string table, JToken record)
        {
            string name;
            var id = KeyField(table, record);
            var field = id ?? (UploadKeys.TryGetValue(table, out name) ? (record as JObject)?.Property(name) : null);
            string key = field?.Value.ToString();
            long typed;
            if (!string.IsNullOrEmpty(key) && (id == null || key != "0"))
            {
                lastKey = id != null && long.TryParse(key, out typed) ? Math.Max(lastKey, typed) : lastKey;
                return key;
            }
            key = (++lastKey).ToString();
            if (field != null)
            {
                field.Value = id != null ? (JToken)lastKey : key;
            }
            return key;
        }

        /// <summary>
        /// Whether a record has the same key as an update's or an add's whole record: the fields
        /// UploadKeys names, else the table's key field.
        /// </summary>
        private static bool SameKey(string table, JToken record, JToken content)
        {
            string field;
            if (!UploadKeys.TryGetValue(table, out field))
            {
                field = KeyField(table, content)?.Name;
            }
            return field != null && content is JObject && field.Split(',').All(f => content[f] != null && JToken.DeepEquals((record as JObject)?[f], content[f]));
        }

        /// <summary>
        /// A record's key field: the field named after the end of the table's name, plus ID
        /// (AccountID in CsrAccount, ConditionID in RskCustomizeCondition).
        /// </summary>
        private static JProperty KeyField(string table, JToken record)
        {
            return (record as JObject)?.Properties().FirstOrDefault(p => p.Name.EndsWith("ID", StringComparison.OrdinalIgnoreCase)
                && p.Name.Length > 2 && table.EndsWith(p.Name.Substring(0, p.Name.Length - 2), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Whether a record passes the client's SQL filter: the conditions "[field]=value" and
        /// "[field] in (values)" joined by "and" must hold; other conditions (dates, "or",
        /// comparisons) do not narrow. Null when the filter holds none of the first kind. Values
        /// compare as text: an enum field by name, as the filters and the program's records
        /// (App.OnStartup's StringEnumConverter) both give it.
        /// </summary>
        private static bool? Matches(JToken record, string filter)
        {
            bool? matches = null;
            foreach (string condition in Regex.Split(filter, @"\s+and\s+", RegexOptions.IgnoreCase))
            {
                var match = Condition.Match(condition.Trim());
                if (!match.Success)
                {
                    continue;
                }
                var field = (record as JObject)?.Properties().FirstOrDefault(p => string.Equals(p.Name, match.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                if (field == null)
                {
                    // A column the client's records don't carry (RskType's enabled flag) is the
                    // server's own; records kept here count as having its default.
                    continue;
                }
                string values = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
                if (!values.Split(',').Select(v => v.Trim().Trim('\'')).Contains(field.Value.ToString()))
                {
                    return false;
                }
                matches = true;
            }
            return matches;
        }
    }
}
