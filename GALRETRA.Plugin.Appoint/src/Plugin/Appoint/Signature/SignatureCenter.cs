/*
 * Sends signed JSON requests to the signature HTTP service and caches contract IDs per account.
 * Request hashes the body with HMAC-SHA256, posts it and blocks for the reply; CreateUser builds
 * on it to obtain a user ID. A static dictionary, also fed by the signature-response handler, maps
 * account IDs to contract IDs. GetContractID reads that dictionary and, on a miss, asks
 * AppointCenter.
 */
using GALRETRA.APPOINT.Proto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using AppLog = GALRETRA.UI.Utility.AppLog;

namespace GALRETRA.Plugin.Appoint.Signature
{
    public class SignatureCenter
    {
        private static readonly Dictionary<string, string> contracts = new Dictionary<string, string>();
        private const string apiSecret = "YOUR_API_SECRET";
        public static string IP { get;set; } = "http://203.0.113.10:8777";

        public static string Request(string ip,string url, string jsonMsg)
        {
            // The body is the hashed data and the API secret is the key, so the string posted
            // below must be the exact string that was signed.
            string secret = ToHMACSHA256(jsonMsg, apiSecret);

            //使用基础地址创建HTTP请求客户端。使用客户端发送HTTP/HTTPS请求。
            var client = new HttpClient();
            //创建基础请求地址。
            client.BaseAddress = new Uri(ip);

            //报协商文档格式，一般请求与响应同于协商，所以设置一次客户端在调用时将不再发送该协商头
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            //构建客户端请求消息头。
            client.DefaultRequestHeaders.Add("Content-Signature", "HMAC-SHA256 " + secret);
            client.DefaultRequestHeaders.Add("hostName", ip);

            //创建发送的数据。
            var dataContent = new StringContent(jsonMsg, Encoding.UTF8, "application/json"); // 要发送的数据。

            //使用HTTP客户端发送“POST”请求
            var result = client.PostAsync(url, dataContent);
            // Blocks until the reply arrives; a failed send surfaces as an AggregateException that
            // this method does not catch.
            result.Wait();

            return result.Result.Content.ReadAsStringAsync().Result;
        }

        #region 签名处理
        public static void SaveContractID(string accountId,string contractID)
        {
            if (string.IsNullOrEmpty(contractID))
            {
                return;
            }
            // The first contract ID stored for an account stays; later ones are ignored, and empty
            // ones never get here.
            if(!contracts.ContainsKey(accountId))
            {
                contracts.Add(accountId, contractID);
            }
        }

        /// <summary>
        /// 请求查询签名信息
        /// </summary>
        public static string GetContractID(string accoutnId)
        {
            string contractId = string.Empty;
            if(contracts.TryGetValue(accoutnId, out string contractID))
            {
                contractId = contractID;
            }
            else
            {
                QuerySignatureRequest request = new QuerySignatureRequest
                {
                    Accounts = accoutnId
                };
                // A null reply returns the empty string and caches nothing.
                SignatureResponse response = AppointCenter.Instance.Request<SignatureResponse>(request, 6000);
                if (response == null)
                {
                    return contractId;
                }
                contractId = response.ContractID;
                // Caches under the account ID in the reply, not the one asked for.
                SaveContractID(response.AccountID, response.ContractID);
            }
            return contractId;
        }

        /// <summary>
        /// HMAC-SHA256签名
        /// </summary>
        public static string ToHMACSHA256(string secret, string signKey)
        {
            string signRet = string.Empty;

            // The second argument is the key and the first is the data; both are UTF-8 encoded,
            // and the hash is returned as Base64.
            using (HMACSHA256 mac = new HMACSHA256(Encoding.UTF8.GetBytes(signKey)))
            {
                byte[] hash = mac.ComputeHash(Encoding.UTF8.GetBytes(secret));
                signRet = Convert.ToBase64String(hash);
            }
            return signRet;
        }

        /// <summary>
        /// 创建用户，返回用户ID
        /// </summary>
        public static string CreateUser()
        {
            try
            {
                CreateOrgUser user = new CreateOrgUser()
                {
                    user = new SigOrgInfo()
                    {
                        orgCode = "000 - 00000000",
                        orgName = "示例机构"
                    }
                };
                // Json.NET also writes the inherited Url, apiId, apiVersion and a fresh timestamp,
                // and this text is what Request signs.
                string jsonMsg = JsonConvert.SerializeObject(user);
                string retMsg = Request(IP, user.Url, jsonMsg);
                CreateUserResult createRet = JsonConvert.DeserializeObject<CreateUserResult>(retMsg);
                return createRet.userId;
            }
            catch(Exception e)
            {
                // Any failure, a null or unparsable reply included, is logged and yields an empty
                // user ID.
                AppLog.AppointLogger.Error(e.Message);
                return string.Empty;
            }
        }

        public static void Signature()
        {
           
        }
        #endregion
    }
}
