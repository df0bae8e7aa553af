// The administration side of the trading server stand-in: the JSON requests that need more than
// the management records (a user's password reset, a trade unit's password check), a trade
// unit's password change, and the users that 用户管理 and 系统用户 add.
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.api.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// Answers a JSON request of the managing socket; all but the password reset and the
        /// password check are the management records' (JsonTables).
        /// </summary>
        private string HandleJson(string messageName, string body)
        {
            switch (messageName)
            {
                case "UserPwdModify_UPDF":
                    return ModifyPassword(body);
                case "AccountPwdCheck_NONE":
                    return CheckTradeUnitPassword(messageName, body);
                default:
                    return jsonTables.Handle(messageName, body);
            }
        }

        /// <summary>
        /// A reply without content: OK, or FAIL with the reason given.
        /// </summary>
        private static string JsonReply(string body, string failure)
        {
            var request = JObject.Parse(body);
            var reply = new JsonRepMsg<JToken>(request["ClientReqUID"]?.ToString(), failure == null ? ResultFlag.OK : ResultFlag.FAIL, failure ?? "", (string)request["Source"]) { last = true };
            return JsonConvert.SerializeObject(reply, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>
        /// 产品管理's 密码校验 (AccountPwdCheck, a UserAccount): the password, encrypted as the
        /// login's, must be the trade unit's; the account's record is then marked (JsonTables).
        /// </summary>
        private string CheckTradeUnitPassword(string messageName, string body)
        {
            var content = JObject.Parse(body)["Content"] as JObject;
            TradeUnit unit;
            return tradeUnits.TryGetValue((int?)content?["AccountID"] ?? 0, out unit) && unit.Password == Decrypt((string)content["AccountPwd"])
                ? jsonTables.Handle(messageName, body) : JsonReply(body, "Wrong trade unit or password.");
        }

        /// <summary>
        /// 产品管理's 修改交易单元密码 (ModifyPasswordRequest): both passwords arrive encrypted as
        /// the login's; the old one must be the trade unit's, which then takes the new one.
        /// </summary>
        private void ModifyTradeUnitPassword(byte[] identity, ModifyPasswordRequest request)
        {
            var report = Finish(request, new ModifyPasswordReport());
            TradeUnit unit = null;
            string password = Decrypt(request.NewPassword);
            if (report.IsSuccess && (!tradeUnits.TryGetValue(request.Account, out unit) || unit.Password != Decrypt(request.OldPassword) || string.IsNullOrEmpty(password)))
            {
                report.IsSuccess = false;
                report.Text = "Wrong trade unit or password.";
            }
            if (report.IsSuccess)
            {
                unit.Password = password;
            }
            Send(managingSocket, identity, report);
        }

        /// <summary>
        /// A user of the user file, else one that 用户管理 (CsrUser) or 系统用户 (SysUser) added,
        /// with the password its dialog gave (encrypted as the login's), the type its record
        /// (UserType) or its role (SysRole's RoleType) names and the trade units its record grants
        /// (ProductPermissions) that the server keeps; it is kept from then on, with the password
        /// a reset gives it. Null for a user with neither.
        /// </summary>
        private User FindUser(int clientId)
        {
            User user;
            var record = jsonTables.UserRecord(clientId.ToString());
            string password = record?["Password"] == null ? null : Decrypt((string)record["Password"]);
            if (!users.TryGetValue(clientId, out user) && password != null)
            {
                var type = Named<UserType>(record["UserType"] ?? jsonTables.Find("SysRole", "RoleID", (string)record["RoleID"])?["RoleType"]);
                user = new User { ClientId = clientId, Password = password, UserType = type };
                var granted = (record["ProductPermissions"] as JObject)?.Properties().Select(p => int.Parse(p.Name)) ?? Enumerable.Empty<int>();
                user.TradeUnits.AddRange(granted.Where(tradeUnits.ContainsKey));
                users.Add(clientId, user);
            }
            return user;
        }

        /// <summary>
        /// Whether a record's status (a user's Status, an account's AccountStatus, by name as the
        /// program's records give it) is Normal; a record without one, or no record, is.
        /// </summary>
        private static bool IsNormal(JObject record, string statusField)
        {
            string status = (string)record?[statusField];
            return status == null || status == "Normal";
        }
    }
}
