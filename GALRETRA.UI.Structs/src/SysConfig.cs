/*
 * Stores system settings as a list of name/value string pairs and exposes the known names as
 * string properties. Each getter rebuilds the private dictionary from the current list and looks
 * the name up, returning null when it is absent. Each setter removes the existing pair of that
 * name and appends a new one. The list stays the source of truth, and the dictionary is only a
 * snapshot of it.
 */
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Structs
{
    public class SysConfig : List<NameValuePair<string, string>>
    {
        //清算时间
        //登录失败次数
        //交易服务重新初始化时间
        //行情同步间隔
        //关闭系统时间
        //交易是否同步开启
        //交易同步时间

        private Dictionary<string, string> dic;

        public SysConfig()
        {
            // The base list is still empty here, so dic starts empty; it is rebuilt on every read.
            dic = this.ToDictionary(i => i.Name, i => i.Value);
        }

        /// <summary>
        /// 清算时间
        /// </summary>
        public string ClearingTime
        {
            get
            {
                return GetValue(nameof(ClearingTime));
            }
            set { SetValue(nameof(ClearingTime), value); }
        }

        /// <summary>
        /// 行情同步间隔
        /// </summary>
        public string DataSyncInterval
        {
            get
            {
                return GetValue(nameof(DataSyncInterval));
            }
            set { SetValue(nameof(DataSyncInterval), value); }
        }

        public string Env
        {
            get
            {
                return GetValue(nameof(Env));
            }
            set { SetValue(nameof(Env), value); }
        }

        [JsonIgnore]
        public EnvType EnvType => Env.ToEnum<EnvType>().GetValueOrDefault();

        /// <summary>
        /// 登陆失败另外一块网卡尝试的次数
        /// </summary>
        public string LandingFailNum
        {
            get
            {
                return GetValue(nameof(LandingFailNum));
            }
            set { SetValue(nameof(LandingFailNum), value); }
        }

        /// <summary>
        /// 交易服务重新初始化时间
        /// </summary>
        public string ReinitializationTime
        {
            get
            {
                return GetValue(nameof(ReinitializationTime));
            }
            set { SetValue(nameof(ReinitializationTime), value); }
        }

        /// <summary>
        /// 关闭系统时间
        /// </summary>
        public string ShutdownTime
        {
            get
            {
                return GetValue(nameof(ShutdownTime));
            }
            set { SetValue(nameof(ShutdownTime), value); }
        }

        /// <summary>
        /// 是否启动交易同步
        /// </summary>
        public string TradingDaySyncTime
        {
            get
            {
                return GetValue(nameof(TradingDaySyncTime));
            }
            set { SetValue(nameof(TradingDaySyncTime), value); }
        }

        /// <summary>
        /// 交易同步时间
        /// </summary>
        public string TradingSecSyncTime
        {
            get
            {
                return GetValue(nameof(TradingSecSyncTime));
            }
            set { SetValue(nameof(TradingSecSyncTime), value); }
        }

        public string Version
        {
            get
            {
                return GetValue(nameof(Version));
            }
            set { SetValue(nameof(Version), value); }
        }

        public Dictionary<string, string> GetDic()
        {
            // Returns a fresh snapshot. Changes made to it do not reach the list, and the next
            // read replaces it.
            dic = this.ToDictionary(i => i.Name, i => i.Value);
            return dic;
        }

        private string GetValue(string key)
        {
            // ToDictionary throws on a repeated Name, so a list holding the same name twice, for
            // example through a direct List.Add, makes every getter fail.
            dic = this.ToDictionary(i => i.Name, i => i.Value);
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        private void SetValue(string key, string value)
        {
            if (this.Contains(i => i.Name == key))
            {
                // Removing and then adding moves the key to the end of the list. A null value is
                // stored as a pair and then reads back as null, the same as a missing key.
                this.Remove(this.FirstOrDefault(i => i.Name == key));
            }
            this.Add(new NameValuePair<string, string>(key, value));
        }
    }
}
