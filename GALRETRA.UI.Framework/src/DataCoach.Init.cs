/*
 * Loads reference data and runs login-time setup for the current user. The result of InitDatas
 * picks one of two paths. One path refreshes four security lists plus the exchange, destination,
 * session, trading-day, trading-rule, exchange-rate and price-limit tables through HttpChannel.
 * The other refreshes only the ETF and common security lists. Every initialization action whose
 * role mask fits the user's type then runs, and administrators get a background loop that polls
 * monitor messages while the query server is connected.
 */
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 数据协调员，专用于 数据线程任务获取与界面创建线程之间传递数据和加载数据
    /// </summary>
    public partial class DataCoach : BaseViewModel, IDisposable
    {
        /// <summary>
        /// 初始化数据，
        /// * 查询证券信息及交易所相关基础数据
        /// * 按用户类型执行登录初始化任务
        /// * 管理员定时查询监控消息
        /// </summary>
        public void Init()
        {
            // Skips all network work when running inside the designer.
            if (System.DesignerHelper.IsInDesignModeStatic) return;
            HasError = false;
            // When InitDatas reports false, the full refresh runs, including all exchange tables;
            // when true, only ETF and common securities are requested.
            if (!InitDatas())
            {
                var stocks = GetDataList<EX_Stock>();
                // Picks the newest cached UpdateTime, or the 1970 default when nothing is cached,
                // so a request only has to return recent changes.
                var time = stocks.IsEmpty() ? new DateTime(1970, 1, 1) : stocks.Select(i => i.UpdateTime).Max();
                HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryCommonSecurity, time.AddDays(-7), false);
                var collateralSecurities = GetDataList<EX_CollateralSecurity>();
                time = collateralSecurities.IsEmpty() ? new DateTime(1970, 1, 1) : collateralSecurities.Select(i => i.UpdateTime).Max();
                HttpChannel.QueryCollateralSecurity(null);
                var marginSecurities = GetDataList<EX_MarginSecurity>();
                time = marginSecurities.IsEmpty() ? new DateTime(1970, 1, 1) : marginSecurities.Max(i => i.UpdateTime);
                // A real cached time is moved back seven days so the request overlaps what is
                // cached, e.g. a newest update on day 10 requests from day 3; the 1970 default is
                // sent unchanged.
                if (time.Year > 1970)
                    time = time.AddDays(-7);
                HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryMarginSecurity, time, false);
                var etfs = GetDataList<EX_ETFSecurity>();
                time = etfs.IsEmpty() ? new DateTime(1970, 1, 1) : etfs.Max(i => i.UpdateTime);
                if (time.Year > 1970)
                    time = time.AddDays(-7);
                HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryETF, time, false);
                // Each exchange table request passes the same "DataCoach" argument.
                HttpChannel.GetExchange("DataCoach");
                HttpChannel.GetExDestination("DataCoach");
                HttpChannel.GetExSessionRule("DataCoach");
                HttpChannel.GetExTradingDay("DataCoach");
                HttpChannel.GetExTradingRule("DataCoach");
                HttpChannel.GetExExchangeRate("DataCoach");
                HttpChannel.GetExPriceLimit("DataCoach");
            }
            else
            {
                var etfs = GetDataList<EX_ETFSecurity>();
                var etfTime = etfs.IsEmpty() ? new DateTime(1970, 1, 1) : etfs.Max(i => i.UpdateTime);
                if (etfTime.Year > 1970)
                    etfTime = etfTime.AddDays(-7);
                HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryETF, etfTime, false);
                var stocks = GetDataList<EX_Stock>();
                var time = stocks.IsEmpty() ? new DateTime(1970, 1, 1) : stocks.Max(i => i.UpdateTime);
                if (time.Year > 1970)
                    time = time.AddDays(-7);
                HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryCommonSecurity, time, false);
            }
            // An action runs only when its mask holds every bit of UserType, e.g. UserType 0b0100
            // matches mask 0b0110 but not mask 0b0010.
            foreach (var item in initActions.Where(item => (LoginInfo.UserType & item.Value) == LoginInfo.UserType))
            {
                // Each action has its own try, so a failing one is logged and the rest still run.
                try
                {
                    item.Key.Invoke();
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(string.Format("执行登录请求错误:{0}----Aciont:{1}", ex.Message, item.Key));
                }
            }

            // Runs on a pool thread so the caller is not blocked; non-administrators leave at once.
            Task.Run(() =>
            {
                try
                {
                    // Any bit shared between UserType and adminRoles is enough to keep polling.
                    if ((LoginInfo.UserType & adminRoles) == 0) return;
                    while (true)
                    {
                        // Waits a full minute before the first check, and skips a round while the
                        // query server state is missing or not connected.
                        Thread.Sleep(60 * 1000);
                        // Checking the key first keeps the indexer below from throwing when no
                        // query server state has been recorded yet.
                        if (!NetStates.ContainsKey(ServerType.Querying))
                            continue;
                        if (NetStates[ServerType.Querying] == NetState.Connect)
                        {
                            QueryMonitorMessage();
                        }
                    }
                }
                catch (Exception ex)
                {

                    // An exception ends the polling loop for good; it is only logged and not
                    // restarted.
                    AppLog.ShellLogger.Error(ex);
                }

            });
        }
    }
}
