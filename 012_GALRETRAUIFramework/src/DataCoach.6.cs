using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Units.Job;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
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
            // Each entry pairs a startup request with the lowest role allowed to run it; the value
            // is nullable. The same request may appear twice, once per role with different
            // arguments (for example GetCsrAccount with the permitted account keys for 团队, and
            // with no filter for 管理员). Each lambda is a separate delegate, so these pairs are
            // distinct keys and do not collide. Adding the same method group (such as
            // HttpChannel.QueryFuture) a second time would compare equal and make the initializer
            // throw ArgumentException. The lambdas read LoginInfo only when they are invoked, not
            // when the dictionary is built. So LoginInfo.CsrCustomer must be non-null by then for
            // the CustomerID and GroupID entries, or they throw NullReferenceException. The
            // date-based queries likewise take DateTime.Now at call time, so a run just after
            // midnight queries the new day.
            initActions = new Dictionary<Action, UserType?>() {
#region 权限设置
                {()=>HttpChannel.GetRskTemplate("DataCoach"),UserType.团队},
                {()=>HttpChannel.GetRskTemplate("DataCoach"),UserType.管理员},

                {()=>HttpChannel.GetCsrAccount(LoginInfo.AccountPermission?.Select(i => i.Key).ToList(),"DataCoach"),UserType.团队},
                {()=>HttpChannel.GetCsrAccount("DataCoach"),UserType.管理员},

                {()=>HttpChannel.GetCsrCustomer("DataCoach",true),UserType.管理员},
                {()=>HttpChannel.GetCsrProduct("DataCoach",true),UserType.管理员},
                {()=>HttpChannel.GetCsrProductChargeByCustomerID(LoginInfo.CsrCustomer.CustomerID,"DataCoach",true),UserType.基金},
                {()=>HttpChannel.GetCsrProductCharge("",true),UserType.管理员},
                {()=>HttpChannel.GetCsrProductData("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetCsrProductDataByCustomerID(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),UserType.基金},
                {()=>HttpChannel.GetCsrShareHolder("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetCsrUser(LoginInfo.UserName.Value,"DataCoach"),UserType.客户},
                {()=>HttpChannel.GetCsrUser("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetCsrUserByCustomerID(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),UserType.团队},

                {()=>HttpChannel.GetExSecurityCustomSets(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),UserType.团队},
                {()=>HttpChannel.GetExSecurityCustomSets("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetExSecurityCustomType(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),UserType.团队},
                {()=>HttpChannel.GetExSecurityCustomType("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetFullSecurityCustomType(""),UserType.团队},
                {()=>HttpChannel.GetExSecurityType("DataCoach"),UserType.超级管理员},

                {()=>HttpChannel.GetOption("DataCoach",true),UserType.超级管理员},
                {()=>HttpChannel.GetOptionType("DataCoach",true),UserType.超级管理员},
                {()=>HttpChannel.GetFutureType("DataCoach",true),UserType.超级管理员},
                {()=>HttpChannel.GetFuture("DataCoach",true),UserType.代理},
               
                {()=>HttpChannel.GetRskRule(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),UserType.团队},
                {()=>HttpChannel.GetRskRule("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetRskSymbolSet(LoginInfo.CsrCustomer.CustomerID,"DataCoach"),UserType.团队},
                {()=>HttpChannel.GetRskSymbolSet("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetRskTypeByEnable("DataCoach"),UserType.代理},

                {()=>HttpChannel.GetSysConfig("DataCoach"),UserType.超级管理员},
                {()=>HttpChannel.GetSysDesk("DataCoach"),UserType.代理},
                {()=>HttpChannel.GetSysRole("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetSysTradeGroup("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetSysTradeProcess(LoginInfo.CsrCustomer.GroupID,"DataCoach"),UserType.基金},
                {()=>HttpChannel.GetSysTradeProcess("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetSysUser("DataCoach"),UserType.管理员},
                {()=>HttpChannel.GetSaftyConfigs("DataCoach",true),UserType.管理员},
                   
                {HttpChannel.GetExStockExtend_Main,UserType.代理},

                {()=>HttpChannel.QueryAvailableLoaningSecurity(),UserType.基金},
                {()=>HttpChannel.QueryBalance(),UserType.超级管理员},
                {()=>HttpChannel.QueryCollateralOrder(),UserType.基金},
                {()=>HttpChannel.QueryCollateralSecurity(),UserType.基金},
                {()=>HttpChannel.QueryCreditAsset(),UserType.超级管理员},
                {()=>HttpChannel.QueryCreditCashRepay(),UserType.基金},
                {()=>HttpChannel.QueryCreditSecurityRepay(),UserType.基金},
                {()=>HttpChannel.QueryFinDebit(),UserType.基金},
                {()=>HttpChannel.QueryIPOQuota(),UserType.客户},
                {()=>HttpChannel.QueryIPOSecurities(),UserType.客户},
                {()=>HttpChannel.QueryMarginDebit(),UserType.基金},
                {()=>HttpChannel.QueryMonitorMessage(),UserType.基金},
                {()=>HttpChannel.QueryOptionAssetRequest(),UserType.客户},
                {()=>HttpChannel.QueryOptions(),UserType.客户},
                {()=>HttpChannel.QueryOptionStrategies(),UserType.客户},
                {()=>HttpChannel.QueryOrders(),UserType.基金},
                {()=>HttpChannel.QueryPosition(),UserType.基金},
                {()=>HttpChannel.QueryStandardSecuritiesPosition(),UserType.客户},
                {()=>HttpChannel.QueryTrades(),UserType.基金},
                {()=>HttpChannel.QueryUnfinishedOrder(),UserType.客户},
                {HttpChannel.QueryStrategyOrderReport,UserType.客户},
                {()=>HttpChannel.QueryInstructionOrder(LoginInfo.TrueUserType.ToString().ToEnum<com.cytatix.jalratra.common.netcomm.proto.UserType>().GetValueOrDefault() , com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.帐户指令单),UserType.客户},
                {()=>HttpChannel.QueryInstructionOrder(LoginInfo.TrueUserType.ToString().ToEnum<com.cytatix.jalratra.common.netcomm.proto.UserType>().GetValueOrDefault() , com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.算法交易指令单),UserType.客户},
                {HttpChannel.QueryFuture,UserType.超级管理员},
                {()=>HttpChannel.QueryOptionCombinationPositionRequest(),UserType.客户},
                {HttpChannel.QueryT0Strategy, UserType.客户},
                {QueryMonitorMessage,UserType.管理员},
                {QueryUserInfo,UserType.客户},
                {QueryTradeUnitStatus,UserType.客户},
                {()=>HttpChannel.QueryRefApplyCompact(0,DateTime.Now.Date,DateTime.Now.Date,0,true),UserType.客户},
                {()=>HttpChannel.QueryApplyingNewIPOResultRequest(DateTime.Now,DateTime.Now,0,0),UserType.客户},

                {()=>HttpChannel.GetRskCustomizeCondition(LoginInfo.CsrCustomer.CustomerID,true),UserType.团队},
                {()=>HttpChannel.GetRskCustomizeCondition(true),UserType.管理员},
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
