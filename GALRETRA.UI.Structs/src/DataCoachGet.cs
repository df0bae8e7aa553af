/*
 * Static delegate slots through which the structs reach data and services supplied elsewhere. They
 * cover account, desk, stock and ETF lookups by key, the user list and config, ETF market data
 * subscribe and unsubscribe, and a message writer. Each slot is a settable property that starts as
 * null, so it must be assigned before use, and invoking an unassigned slot throws
 * NullReferenceException. CsrProductCharge and EX_ETFSecurity call GetETFSecurity and GetStock
 * from inside their property accessors, so a read can trigger a lookup.
 */
using System;
using System.Collections.Generic;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// All members are static, so one assignment of each slot serves every caller, and a later
    /// assignment replaces it for everyone.
    /// </summary>
    public class DataCoachGet
    {
        /// <summary>
        /// 面板获取账户
        /// </summary>
        public static Func<int, CsrAccount> GetAccount { get; set; }

        /// <summary>
        /// 数据服务层获取交易柜台信息
        /// </summary>
        public static Func<int, SysDesk> GetDesk { get; set; }

        /// <summary>
        /// 面板获取ETF实时行情
        /// </summary>
        public static Func<string, ETFArbMarketData> GetETFArbMarketData { get; set; }

        /// <summary>
        /// 面板获取ETF证券信息
        /// </summary>
        public static Func<string, EX_ETFSecurity> GetETFSecurity { get; set; }

        /// <summary>
        /// 数据服务层获取证券信息
        /// </summary>
        public static Func<string, EX_Stock> GetStock { get; set; }

        /// <summary>
        /// 数据服务层获取证券信息
        /// </summary>
        public static Func<string, TRXMarket, EX_Stock> GetStockByMarket { get; set; }

        /// <summary>
        /// 面板获取用户信息
        /// </summary>
        public static Func<IEnumerable<CsrUser>> GetUser { get; set; }

        /// <summary>
        /// 项目所有配置的配置中心
        /// </summary>
        public static Func<UserConfig> GetUserConfig { get; set; }

        /// <summary>
        /// 数据服务层订阅ETF实时行情
        /// </summary>
        public static Action<Func<EX_ETFSecurity>, Action<ETFArbMarketData>> SubETFArbMarketData { get; set; }

        /// <summary>
        /// 数据服务层取消订阅ETF实时行情
        /// </summary>
        public static Action<Action<ETFArbMarketData>> UnSubETFArbMarketData { get; set; }

        /// <summary>
        /// Takes one string and returns nothing. Like the other slots, it is null until assigned.
        /// </summary>
        public static Action<string> WriteMessage { get; set; }

    }
}
