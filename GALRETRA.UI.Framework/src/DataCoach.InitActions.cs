using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Units.Job;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 数据教练
    /// </summary>
    public partial class DataCoach : BaseViewModel, IDisposable
    {
        /// <summary>
        /// 初始化动作
        /// </summary>
        private void InitActions()
        {
            // Each entry pairs a startup request with the roles allowed to run it; the value
            // is nullable. The same request may appear twice, once per role with different
            // arguments (for example GetCsrAccount with the permitted account keys for the trading
            // roles, and with no filter for the administrators). Each lambda is a separate delegate, so these pairs are
            // distinct keys and do not collide. Adding the same method group (such as
            // HttpChannel.QueryFuture) a second time would compare equal and make the initializer
            // throw ArgumentException. The lambdas read LoginInfo only when they are invoked, not
            // when the dictionary is built. So LoginInfo.CsrCustomer must be non-null by then for
            // the CustomerID and GroupID entries, or they throw NullReferenceException. The
            // date-based queries likewise take DateTime.Now at call time, so a run just after
            // midnight queries the new day.
            initActions = new Dictionary<Action, UserType?>() {
#region 权限设置
                {()=>HttpChannel.GetRskTemplate("DataCoach"),tradeRoles},
                {()=>HttpChannel.GetRskTemplate("DataCoach"),adminRoles},

                {()=>HttpChannel.GetCsrAccount(LoginInfo.AccountPermission?.Select(i => i.Key).ToList(),"DataCoach"),tradeRoles},
                {()=>HttpChannel.GetCsrAccount("DataCoach"),adminRoles},

                {()=>HttpChannel.GetCsrCustomer("DataCoach",true),allRoles},
                {()=>HttpChannel.GetCsrProduct("DataCoach",true),allRoles},
                {()=>HttpChannel.GetCsrProductChargeByCustomerID(LoginInfo.CsrCustomer.CustomerID,"DataCoach",true),tradeRoles},
                {()=>HttpChannel.GetCsrProductCharge("",true),adminRoles},
                {()=>HttpChannel.GetCsrProductData("DataCoach"),adminRoles},
                {()=>HttpChannel.GetCsrProductDataByCustomerID(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),tradeRoles},
                {()=>HttpChannel.GetCsrShareHolder("DataCoach"),allRoles},
                {()=>HttpChannel.GetCsrUser(LoginInfo.UserName,"DataCoach"),tradeRoles},
                {()=>HttpChannel.GetCsrUser("DataCoach"),adminRoles},
                {()=>HttpChannel.GetCsrUserByCustomerID(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),tradeRoles},

                {()=>HttpChannel.GetExSecurityCustomSets(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),tradeRoles},
                {()=>HttpChannel.GetExSecurityCustomSets("DataCoach"),adminRoles},
                {()=>HttpChannel.GetExSecurityCustomType(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),tradeRoles},
                {()=>HttpChannel.GetExSecurityCustomType("DataCoach"),adminRoles},
                {()=>HttpChannel.GetFullSecurityCustomType(""),allRoles},
                {()=>HttpChannel.GetExSecurityType("DataCoach"),allRoles},

                {()=>HttpChannel.GetOption("DataCoach",true),allRoles},
                {()=>HttpChannel.GetOptionType("DataCoach",true),allRoles},
                {()=>HttpChannel.GetFutureType("DataCoach",true),allRoles},
                {()=>HttpChannel.GetFuture("DataCoach",true),allRoles},
               
                {()=>HttpChannel.GetRskRule(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),tradeRoles},
                {()=>HttpChannel.GetRskRule("DataCoach"),adminRoles},
                {()=>HttpChannel.GetRskSymbolSet(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),tradeRoles},
                {()=>HttpChannel.GetRskSymbolSet("DataCoach"),adminRoles},
                {()=>HttpChannel.GetRskTypeByEnable("DataCoach"),allRoles},

                {()=>HttpChannel.GetSysConfig("DataCoach"),allRoles},
                {()=>HttpChannel.GetSysDesk("DataCoach"),adminRoles},
                {()=>HttpChannel.GetSysRole("DataCoach"),adminRoles},
                {()=>HttpChannel.GetSysTradeGroup("DataCoach"),adminRoles},
                {()=>HttpChannel.GetSysTradeProcess(LoginInfo.CsrCustomer.GroupID,"DataCoach"),tradeRoles},
                {()=>HttpChannel.GetSysTradeProcess("DataCoach"),adminRoles},
                {()=>HttpChannel.GetSysUser("DataCoach"),adminRoles},
                {()=>HttpChannel.GetSaftyConfigs("DataCoach",true),adminRoles},
                   
                {HttpChannel.GetExStockExtend_Main,allRoles},

                {()=>HttpChannel.QueryAvailableLoaningSecurity(),tradeRoles},
                {()=>HttpChannel.QueryBalance(),tradeRoles},
                {()=>HttpChannel.QueryCollateralOrder(),tradeRoles},
                {()=>HttpChannel.QueryCollateralSecurity(),tradeRoles},
                {()=>HttpChannel.QueryCreditAsset(),tradeRoles},
                {()=>HttpChannel.QueryCreditCashRepay(),tradeRoles},
                {()=>HttpChannel.QueryCreditSecurityRepay(),tradeRoles},
                {()=>HttpChannel.QueryFinDebit(),tradeRoles},
                {()=>HttpChannel.QueryIPOQuota(),tradeRoles},
                {()=>HttpChannel.QueryIPOSecurities(),tradeRoles},
                {()=>HttpChannel.QueryMarginDebit(),tradeRoles},
                {()=>QueryMonitorMessage(),adminRoles},
                {()=>HttpChannel.QueryOptionAssetRequest(),tradeRoles},
                {()=>HttpChannel.QueryOptions(),allRoles},
                {()=>HttpChannel.QueryOptionStrategies(),tradeRoles},
                {()=>HttpChannel.QueryOrders(),tradeRoles},
                {()=>HttpChannel.QueryPosition(),tradeRoles},
                {()=>HttpChannel.QueryStandardSecuritiesPosition(),tradeRoles},
                {()=>HttpChannel.QueryTrades(),tradeRoles},
                {()=>HttpChannel.QueryUnfinishedOrder(),tradeRoles},
                {HttpChannel.QueryStrategyOrderReport,tradeRoles},
                {()=>HttpChannel.QueryInstructionOrder(LoginInfo.TrueUserType.ToString().ToEnum<com.cytatix.jalratra.common.netcomm.proto.UserType>().GetValueOrDefault() , com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.InstructionQuery),tradeRoles},
                {()=>HttpChannel.QueryInstructionOrder(LoginInfo.TrueUserType.ToString().ToEnum<com.cytatix.jalratra.common.netcomm.proto.UserType>().GetValueOrDefault() , com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.BasketQuery),tradeRoles},
                {HttpChannel.QueryFuture,allRoles},
                {()=>HttpChannel.QueryOptionCombinationPositionRequest(),tradeRoles},
                {HttpChannel.QueryT0Strategy, tradeRoles},
                {QueryMonitorMessage,adminRoles},
                {QueryUserInfo,tradeRoles},
                {QueryTradeUnitStatus,tradeRoles},
                {()=>HttpChannel.QueryRefApplyCompact(0,DateTime.Now.Date,DateTime.Now.Date,0,true),tradeRoles},
                {()=>HttpChannel.QueryApplyingNewIPOResultRequest(DateTime.Now,DateTime.Now,0,0),tradeRoles},

                {()=>HttpChannel.GetRskCustomizeCondition(LoginInfo.CsrCustomer.CustomerID,true),tradeRoles},
                {()=>HttpChannel.GetRskCustomizeCondition(true),adminRoles},
#endregion
            };
        }

        /// <summary>
        /// 初始化启动任务
        /// </summary>
        private void InitJobs()
        {
            // Registers a single action under a TimeSpan of 13 hours 30 minutes, the daily midday
            // product data refresh. The list can hold more actions to run at the same time.
            JobUtil.RegisterJob(new TimeSpan(13, 30, 0), new List<Action> { () =>
            {
                // The job can fire while nobody is logged in or login is still in progress.
                // Without this check, the request would run with incomplete LoginInfo. When login
                // is not complete the refresh is skipped for that run rather than deferred. Only
                // the unfiltered GetCsrProductData is repeated here, not the per-customer
                // GetCsrProductDataByCustomerID variant used at startup.
                if (LoginInfo.IsLoginCompleted) HttpChannel.GetCsrProductData("DataCoach");
            } });
        }

    }
}
