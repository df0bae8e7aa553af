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
        /// 数据类型定义
        /// </summary>
        private static readonly Dictionary<Type, DataTypeObject> dataTypes = new Dictionary<Type, DataTypeObject>
        {
            { typeof(BasketOrderHistory), new DataTypeObject(DBFileType.Day, null) },
            { typeof(ClientUnfinishedOrderReport),new DataTypeObject(DBFileType.None, null) },
            { typeof(CsrAccount), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(CsrCustomer), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(CsrProduct), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(CsrProductCharge), new DataTypeObject(DBFileType.None, UserType.Admin) },
            { typeof(CsrProductData), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(CsrShareHolder), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(CsrUser), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(DateTimable<com.dalbevan.galretra.mdapi.ETFArbMarketData>),new DataTypeObject(DBFileType.None, null) },
            { typeof(DateTimable<com.dalbevan.galretra.mdapi.MarketData>),new DataTypeObject(DBFileType.None, null) },
            { typeof(EX_CollateralSecurity), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(EX_Destination), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_ETFBasket), new DataTypeObject(DBFileType.Day, null) },
            { typeof(EX_ETFSecurity), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_Exchange), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_ExchangeRate), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_MarginSecurity), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_Option),new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_OptionType), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_FutureType), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_PriceLimit), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_SecurityCustomSets), new DataTypeObject(DBFileType.None, UserType.Risk) },
            { typeof(EX_SecurityCustomType),new DataTypeObject(DBFileType.None, UserType.Risk) },
            { typeof(FullSecurityCustomType), new DataTypeObject(DBFileType.None, UserType.Admin) },
            { typeof(EX_SecurityType), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(EX_SessionRule), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_Stock), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(EX_Stock_Extend),new DataTypeObject(DBFileType.None, UserType.Risk) },
            { typeof(EX_Future), new DataTypeObject(DBFileType.Durable, UserType.Trader) },
            { typeof(EX_FutureCommon), new DataTypeObject(DBFileType.Durable, UserType.Risk) },
            { typeof(EX_TradingDay), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_TradingRule), new DataTypeObject(DBFileType.Day, UserType.Csr) },
            { typeof(EX_Meeting), new DataTypeObject(DBFileType.Day, null) },
            { typeof(EX_Vote), new DataTypeObject(DBFileType.Day, null) },
            { typeof(Mon_AccountConn),new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(Mon_AlertMsg), new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(Mon_ClientConn),new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(Mon_ClientLogin),new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(Mon_FixConnStatus),new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(Mon_ProcessConn), new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(Mon_ProcessStatus), new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(Mon_RiskWarningMsg),new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(OrderInfo),new DataTypeObject(DBFileType.None, null) },
            { typeof(RskRule), new DataTypeObject(DBFileType.None, UserType.Risk) },
            { typeof(RskSymbolSet), new DataTypeObject(DBFileType.None, UserType.Risk) },
            { typeof(RskTemplate), new DataTypeObject(DBFileType.None, UserType.Risk) },
            { typeof(RskType), new DataTypeObject(DBFileType.None, UserType.Risk) },
            { typeof(StandardCoupon), new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(SysConfig), new DataTypeObject(DBFileType.None, UserType.Csr) },
            { typeof(SysDesk),new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(SysRole), new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(SysTradeGroup), new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(SysTradeProcess), new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(SysUser), new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(TRXBalance), new DataTypeObject(DBFileType.None, UserType.Finance) },
            { typeof(TRXBorrowingSecurity), new DataTypeObject(DBFileType.None, UserType.Finance) },
            { typeof(TRXCollateralOrderReport),new DataTypeObject(DBFileType.None, null) },
            { typeof(TRXCollateralOrderReportList), new DataTypeObject(DBFileType.None, UserType.Finance) },
            { typeof(TRXCreditCashRepayReport), new DataTypeObject(DBFileType.None, UserType.Finance) },
            { typeof(TRXCreditSecurityRepayReport), new DataTypeObject(DBFileType.None, UserType.Finance) },
            { typeof(TRXOrderReport), new DataTypeObject(DBFileType.None, null) },
            { typeof(TRXOrderReportList), new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(TRXPosition), new DataTypeObject(DBFileType.None, UserType.Finance) },
            { typeof(TRXTradeReport),new DataTypeObject(DBFileType.None, null) },
            { typeof(TRXTradeReportList), new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(TRXTradeUnitConnStatusNotice), new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(TRXUICreditAsset),new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(TRXUIFinancingLiability),new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(TRXUISecurityLiability),new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(UserConfig), new DataTypeObject(DBFileType.Durable, null) },
            { typeof(OptionStrategy), new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(OptionAssetEx), new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(OptionCombinationExerciseReport), new DataTypeObject(DBFileType.None, null) },
            { typeof(OptionStrategyCombinationSplitReport), new DataTypeObject(DBFileType.None, null) },
            { typeof(IPOQuota),new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(IPOSecurity),new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(StrategyOrderReport),new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(RedemptionTradeRecord),new DataTypeObject(DBFileType.None, null) },
            { typeof(ETFCreationTradeRecord), new DataTypeObject(DBFileType.None, null) },
            { typeof(CoveredSecuritiesFrozenReport),new DataTypeObject(DBFileType.None, null) },
            { typeof(InstructionOrder),new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(InstructionBasket),new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(OptionCombinationPositionEx), new DataTypeObject(DBFileType.None, null) },
            { typeof(StrategyInstruction), new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(EX_SaftyConfigs),new DataTypeObject(DBFileType.None, UserType.System) },
            { typeof(RefApplyCompact),new DataTypeObject(DBFileType.None, null) },
            { typeof(ApplyingNewStockIPOResultList), new DataTypeObject(DBFileType.None, UserType.Trader) },
            { typeof(TRXRealNavInfo),new DataTypeObject(DBFileType.None, null) },
            { typeof(RskCustomizeCondition), new DataTypeObject(DBFileType.None, UserType.Risk) },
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
        /// Returns true when a record with the same primary key as i is already in the store, and
        /// false when nothing is found under that key. Only the key is compared, so a stored record
        /// with the same key but different field values still counts as present. The class
        /// constraint lets the result of the lookup be tested against null.
        /// </summary>
        private bool fx<T>(T i) where T : class
        {
            // The key is taken from i itself and then used for a fresh lookup, so the answer
            // reflects what dbCoach currently holds rather than the object passed in. A non-null
            // result is treated as "already stored", and the record returned is discarded.
            return dbCoach.GetData<T>(dbCoach.GetPK<T>(i)) != null;
        }
        #endregion
    }
}
