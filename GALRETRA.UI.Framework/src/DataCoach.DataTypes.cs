/*
 * Holds the static tables that tell DataCoach how to handle each data type, plus one lookup that
 * asks whether an item already exists in the local store. The dataTypes table pairs each known
 * type with a DataTypeObject built from a DBFileType (None, Day or Durable) and a UserType role
 * mask, or null for types that get no mask. The messageTransform table maps three incoming message
 * types to the type they are kept as: market data and ETF arbitrage data are wrapped in
 * DateTimable, and UserConnStatus becomes Mon_ClientConn. The role-group constants feed the masks
 * in dataTypes. processorCount gives the concurrency level, doubling the core count below eight
 * cores (4 cores gives 8, 6 gives 12) and using the count as is from eight cores up (8 gives 8, 16
 * gives 16). messageTransformData, a public static dictionary keyed by list instances, and
 * syncObject are declared here for shared use across the partial class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Windows;

using Chloe.Infrastructure;
using Chloe.SQLite;

using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units.DBCoachHelper;

using GroBuf;
using GroBuf.DataMembersExtracters;

using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Structs;
using UserType = GALRETRA.UI.Structs.UserType;
using GALRETRA.UI.Structs.APIStructs;

using com.galretra.api;
using com.galretra.api.impl;
using com.cytatix.jalratra.common.netcomm.proto;

namespace GALRETRA.UI.Framework
{
    public partial class DataCoach : BaseViewModel, IDisposable
    {
        #region 字段

        /// <summary>
        /// 并发线程数
        /// </summary>
        private readonly static int processorCount = System.Environment.ProcessorCount < 8 ? System.Environment.ProcessorCount * 2 : System.Environment.ProcessorCount;

        /// <summary>
        /// 数据转换缓存
        /// </summary>
        public readonly static Dictionary<System.Collections.IList, System.Collections.IList> messageTransformData = new Dictionary<System.Collections.IList, System.Collections.IList>();
        /// <summary>
        /// 同步对象
        /// </summary>
        private static readonly object syncObject = new object();
        /// <summary>
        /// 角色组: 管理员, 交易用户, 全部用户
        /// </summary>
        private const UserType adminRoles = UserType.SysAdmin | UserType.Admin;
        /// <summary>
        /// Each role group is a bitwise OR of UserType flags, so a group is one mask holding
        /// several roles, and a single user type can be tested against it with a bit test.
        /// tradeRoles joins the plain trade role with the three instruction roles: manager,
        /// dispatcher and trader. Note that a few dataTypes entries use UserType.Admin alone rather
        /// than adminRoles, so their mask has the Admin bit but not the SysAdmin bit. Examples are
        /// CsrProductCharge and FullSecurityCustomType.
        /// </summary>
        private const UserType tradeRoles = UserType.Trade | UserType.InstructionManager | UserType.InstructionDispatcher | UserType.InstructionTrader;
        /// <summary>
        /// allRoles is the union of the admin and trade groups, so it holds all six flags listed
        /// above. As a const built only from enum constants, it is computed at compile time, and
        /// the dataTypes initializer can use it. A type given allRoles is open to any of these
        /// roles, while a type given null in dataTypes carries no mask at all. Adding a new
        /// UserType flag to either group widens every table entry that uses that group, including
        /// all entries marked allRoles.
        /// </summary>
        private const UserType allRoles = adminRoles | tradeRoles;
        /// <summary>
        /// 数据类型定义
        /// </summary>
        private static readonly Dictionary<Type, DataTypeObject> dataTypes = new Dictionary<Type, DataTypeObject>
        {
            { typeof(BasketOrderHistory), new DataTypeObject(DBFileType.Day, null) },
            { typeof(ClientUnfinishedOrderReport),new DataTypeObject(DBFileType.None, null) },
            { typeof(CsrAccount), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(CsrCustomer), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(CsrProduct), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(CsrProductCharge), new DataTypeObject(DBFileType.None, UserType.Admin) },
            { typeof(CsrProductData), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(CsrShareHolder), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(CsrUser), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(DateTimable<com.dalbevan.galretra.mdapi.ETFArbMarketData>),new DataTypeObject(DBFileType.None, null) },
            { typeof(DateTimable<com.dalbevan.galretra.mdapi.MarketData>),new DataTypeObject(DBFileType.None, null) },
            { typeof(EX_CollateralSecurity), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(EX_Destination), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_ETFBasket), new DataTypeObject(DBFileType.Day, null) },
            { typeof(EX_ETFSecurity), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_Exchange), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_ExchangeRate), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_MarginSecurity), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_Option),new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_OptionType), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_FutureType), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_PriceLimit), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_SecurityCustomSets), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(EX_SecurityCustomType),new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(FullSecurityCustomType), new DataTypeObject(DBFileType.None, UserType.Admin) },
            { typeof(EX_SecurityType), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(EX_SessionRule), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_Stock), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(EX_Stock_Extend),new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(EX_Future), new DataTypeObject(DBFileType.Durable, allRoles) },
            { typeof(EX_FutureCommon), new DataTypeObject(DBFileType.Durable, allRoles) },
            { typeof(EX_TradingDay), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_TradingRule), new DataTypeObject(DBFileType.Day, allRoles) },
            { typeof(EX_Meeting), new DataTypeObject(DBFileType.Day, null) },
            { typeof(EX_Vote), new DataTypeObject(DBFileType.Day, null) },
            { typeof(Mon_AccountConn),new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(Mon_AlertMsg), new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(Mon_ClientConn),new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(Mon_ClientLogin),new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(Mon_FixConnStatus),new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(Mon_ProcessConn), new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(Mon_ProcessStatus), new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(Mon_RiskWarningMsg),new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(OrderInfo),new DataTypeObject(DBFileType.None, null) },
            { typeof(RskRule), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(RskSymbolSet), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(RskTemplate), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(RskType), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(StandardCoupon), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(SysConfig), new DataTypeObject(DBFileType.None, allRoles) },
            { typeof(SysDesk),new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(SysRole), new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(SysTradeGroup), new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(SysTradeProcess), new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(SysUser), new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(TRXBalance), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXBorrowingSecurity), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXCollateralOrderReport),new DataTypeObject(DBFileType.None, null) },
            { typeof(TRXCollateralOrderReportList), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXCreditCashRepayReport), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXCreditSecurityRepayReport), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXOrderReport), new DataTypeObject(DBFileType.None, null) },
            { typeof(TRXOrderReportList), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXPosition), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXTradeReport),new DataTypeObject(DBFileType.None, null) },
            { typeof(TRXTradeReportList), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXTradeUnitConnStatusNotice), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXUICreditAsset),new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXUIFinancingLiability),new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXUISecurityLiability),new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(UserConfig), new DataTypeObject(DBFileType.Durable, null) },
            { typeof(OptionStrategy), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(OptionAssetEx), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(OptionCombinationExerciseReport), new DataTypeObject(DBFileType.None, null) },
            { typeof(OptionStrategyCombinationSplitReport), new DataTypeObject(DBFileType.None, null) },
            { typeof(IPOQuota),new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(IPOSecurity),new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(StrategyOrderReport),new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(RedemptionTradeRecord),new DataTypeObject(DBFileType.None, null) },
            { typeof(ETFCreationTradeRecord), new DataTypeObject(DBFileType.None, null) },
            { typeof(CoveredSecuritiesFrozenReport),new DataTypeObject(DBFileType.None, null) },
            { typeof(InstructionOrder),new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(InstructionBasket),new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(OptionCombinationPositionEx), new DataTypeObject(DBFileType.None, null) },
            { typeof(StrategyInstruction), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(EX_SaftyConfigs),new DataTypeObject(DBFileType.None, adminRoles) },
            { typeof(RefApplyCompact),new DataTypeObject(DBFileType.None, null) },
            { typeof(ApplyingNewStockIPOResultList), new DataTypeObject(DBFileType.None, tradeRoles) },
            { typeof(TRXRealNavInfo),new DataTypeObject(DBFileType.None, null) },
            { typeof(RskCustomizeCondition), new DataTypeObject(DBFileType.None, allRoles) },
        };
        /// <summary>
        /// 消息传输类型定义
        /// </summary>
        private static readonly Dictionary<Type, Type> messageTransform = new Dictionary<Type, Type>
        {
            {typeof(com.dalbevan.galretra.mdapi.MarketData),typeof(DateTimable<com.dalbevan.galretra.mdapi.MarketData>)},
            {typeof(com.cytatix.jalratra.common.netcomm.proto.UserConnStatus),typeof(Mon_ClientConn)},
            {typeof(com.dalbevan.galretra.mdapi.ETFArbMarketData),typeof(DateTimable<com.dalbevan.galretra.mdapi.ETFArbMarketData>)}
        };
        #endregion

        #region 方法

        /// <summary>
        /// Reports whether an item with the same primary key as i is already held by dbCoach. It
        /// first asks dbCoach.GetPK&lt;T&gt; to work out the key from i's own values, then reads
        /// the row stored under that key with dbCoach.GetData&lt;T&gt;. The answer is true exactly
        /// when that read returns a non-null result. Because the check runs on the key and not on
        /// the instance, a freshly built object whose key fields match a stored row also counts as
        /// stored. The class constraint on T lets the result of GetData be compared with null.
        /// </summary>
        private bool IsStored<T>(T i) where T : class
        {
            // Only existence is checked here: the stored row is not compared field by field with
            // i, so an item whose other fields have changed still gives true. A caller that must
            // detect changed content needs to compare the returned row itself instead of relying
            // on this result. GetPK and GetData are both called with the same T, so the key is
            // always built and looked up under the same type.
            return dbCoach.GetData<T>(dbCoach.GetPK<T>(i)) != null;
        }
        #endregion
    }
}
