/*
 * Turns each cached RefApplyCompact record into a flat, read-only export row for the report named
 * by the class attribute. Each property's Export attribute gives its column header, and enum and
 * date columns also name a converter type. Export reads every record from DataCoach.Instance,
 * wraps it in a RefApplyCompactModel, builds a row from that wrapper and groups the rows into a
 * dictionary keyed by trading unit, or puts them all under key 0.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    /// <summary>
    /// 转融通头寸合约列表
    /// </summary>
    [Export("转融通头寸合约")]
    class ExportRefApplyCompactModel : BaseExport<ExportRefApplyCompactModel>
    {
        /// <summary>
        /// Leaves every property at its default; Export never reads the instance's own values, so
        /// an instance made this way can still produce the full report.
        /// </summary>
        public ExportRefApplyCompactModel()
        {

        }

        /// <summary>
        /// Reads Content and Product without null checks, so both must be present; only Stock may
        /// be null, which leaves ShortName null. Status, type, position kind and the two dates come
        /// from the wrapper's own properties, while quantities, balances, interest figures and the
        /// rate are copied straight from Content.
        /// </summary>
        public ExportRefApplyCompactModel(RefApplyCompactModel refApplyCompactModel)
        {
            TradeUnit = refApplyCompactModel.Content.Account;
            ProductName = refApplyCompactModel.Product.ShortName;
            CashCompactID = refApplyCompactModel.Content.CashCompactID;
            CreditPositionType = refApplyCompactModel.CreditPositionType;
            Symbol = refApplyCompactModel.Content.Symbol;
            ShortName = refApplyCompactModel.Stock?.ShortName;
            CompactAmount = refApplyCompactModel.Content.CompactAmount;
            ReturnAmount = refApplyCompactModel.Content.ReturnAmount;
            RealBuyAmount = refApplyCompactModel.Content.RealBuyAmount;
            UsedAmount = refApplyCompactModel.Content.UsedAmount;
            RefCompactStatus = refApplyCompactModel.RefCompactStatus;
            CreateDate = refApplyCompactModel.CreateDate;
            ValidDate = refApplyCompactModel.ValidDate;
            CompactBalance = refApplyCompactModel.Content.CompactBalance;
            ReturnBalance = refApplyCompactModel.Content.ReturnBalance;
            UsedBalance = refApplyCompactModel.Content.UsedBalance;
            PreFine = refApplyCompactModel.Content.PreFine;
            PreInterest = refApplyCompactModel.Content.PreInterest;
            OccurInterestPre = refApplyCompactModel.Content.OccurInterestPre;
            UsedOccurInterest = refApplyCompactModel.Content.UsedOccurInterest;
            RefOccurRate = refApplyCompactModel.Content.RefOccurRate;
            RefTerm = refApplyCompactModel.Content.RefTerm;
            PostponeTimes = refApplyCompactModel.Content.PostponeTimes;
            RefCompactType = refApplyCompactModel.RefCompactType;
            RefType = refApplyCompactModel.RefType;
            RefSourceType = refApplyCompactModel.RefSourceType;
            StockAccount = refApplyCompactModel.Content.StockAccount;
        }
        /// <summary>
        /// 交易单元
        /// </summary>
        [Export("交易单元")]
        public int TradeUnit
        {
            // Get-only properties are set once in the constructor, so each row keeps the values
            // the record had when it was exported; this one is also the grouping key when Export
            // splits by unit.
            get; 
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [Export("产品名称")]
        public string ProductName
        {
            get; 
        }

        /// <summary>
        /// 头寸合约编号
        /// </summary>
        [Export("头寸合约编号")]
        public System.String CashCompactID
        {
            get; 
        }

        /// <summary>
        /// 头寸性质
        /// </summary>
        [Export("头寸性质",typeof(Converters.Enum2Description))]
        public com.galretra.api.TRXCreditPositionType CreditPositionType
        {
            // Enum columns carry the Enum2Description converter type in their attribute, next to
            // the header text.
            get; 
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [Export("证券代码")]
        public System.String Symbol
        {
            get; 
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [Export("证券名称")]
        public System.String ShortName
        {
            get; 
        }

        /// <summary>
        /// 合约数量
        /// </summary>
        [Export("合约数量")]
        public System.Int64 CompactAmount
        {
            get; 
        }

        /// <summary>
        /// 返还数量
        /// </summary>
        [Export("返还数量")]
        public System.Int64 ReturnAmount
        {
            get; 
        }

        /// <summary>
        /// 回报买入数量
        /// </summary>
        [Export("回报买入数量")]
        public System.Int64 RealBuyAmount
        {
            get; 
        }

        /// <summary>
        /// 已使用数量
        /// </summary>
        [Export("已使用数量")]
        public System.Int64 UsedAmount
        {
            get; 
        }

        /// <summary>
        /// 合约状态
        /// </summary>
        [Export("合约状态",typeof(Converters.Enum2Description))]
        public TRXRefCompactStatus RefCompactStatus
        {
            get; 
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        [Export("创建日期",typeof(Converters.DateTimeToTime))]
        public System.DateTime CreateDate
        {
            // Date columns carry the DateTimeToTime converter type in their attribute.
            get; 
        }

        /// <summary>
        /// 有效日期
        /// </summary>
        [Export("有效日期",typeof(Converters.DateTimeToTime))]
        public System.DateTime ValidDate
        {
            get; 
        }

        /// <summary>
        /// 合约金额
        /// </summary>
        [Export("合约金额")]
        public System.Double CompactBalance
        {
            get; 
        }

        /// <summary>
        /// 返还金额
        /// </summary>
        [Export("返还金额")]
        public System.Double ReturnBalance
        {
            get; 
        }

        /// <summary>
        /// 已使用金额
        /// </summary>
        [Export("使用金额")]
        public System.Double UsedBalance
        {
            get; 
        }

        /// <summary>
        /// 预计罚息
        /// </summary>
        [Export("预计罚息")]
        public System.Double PreFine
        {
            get; 
        }

        /// <summary>
        /// 预计利息
        /// </summary>
        [Export("预计利息")]
        public System.Double PreInterest
        {
            get; 
        }

        /// <summary>
        /// 预计占用利息
        /// </summary>
        [Export("预计占用利息")]
        public System.Double OccurInterestPre
        {
            get; 
        }

        /// <summary>
        /// 当日实际应收利息
        /// </summary>
        [Export("当日实际应收利息")]
        public System.Double UsedOccurInterest
        {
            get; 
        }

        /// <summary>
        /// 占用利率
        /// </summary>
        [Export("占用利率")]
        public System.Double RefOccurRate
        {
            get; 
        }

        /// <summary>
        /// 期限天数
        /// </summary>
        [Export("期限天数")]
        public int RefTerm
        {
            get; 
        }

        /// <summary>
        /// 展期次数
        /// </summary>
        [Export("展期次数")]
        public System.Int64 PostponeTimes
        {
            get; 
        }

        /// <summary>
        /// 合约类型
        /// </summary>
        [Export("合约类型",typeof(Converters.Enum2Description))]
        public TRXRefCompactType RefCompactType
        {
            get; 
        }

        /// <summary>
        /// 业务类型
        /// </summary>
        [Export("业务类别",typeof(Converters.Enum2Description))]
        public TRXRefType RefType
        {
            get;
        }

        /// <summary>
        /// 成交来源
        /// </summary>
        [Export("来源方式",typeof(Converters.Enum2Description))]
        public TRXRefSourceType RefSourceType
        {
            get; 
        }

        /// <summary>
        /// 证券账户
        /// </summary>
        [Export("证券账户")]
        public System.String StockAccount
        {
            get; 
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="isGroupbyUnit">是否按交易单元分开</param>
        /// <returns></returns>
        public override Dictionary<int, List<ExportRefApplyCompactModel>> Export(bool isGroupbyUnit)
        {
            // Both branches build the same rows and differ only in the grouping key. Example:
            // records in units 1001, 1001 and 1002 give {1001: two rows, 1002: one row} when
            // grouped, and {0: three rows} when not.
            if (isGroupbyUnit)
            {
                // Each record is wrapped in a RefApplyCompactModel first because the row
                // constructor reads the wrapper's fields, such as status, contract type and dates.
                return DataCoach.Instance.GetDataList<RefApplyCompact>()
                    .Select(i => new ExportRefApplyCompactModel(new RefApplyCompactModel(i)))
                    .GroupBy(i => i.TradeUnit)
                    .ToDictionary(i => i.Key, i => i.ToList());
            }
            else
            {
                // Grouping by the constant 0 puts every row under key 0; with no cached records
                // there are no groups, so the dictionary comes back empty rather than holding an
                // empty list under 0.
                return DataCoach.Instance.GetDataList<RefApplyCompact>()
                    .Select(i => new ExportRefApplyCompactModel(new RefApplyCompactModel(i)))
                    .GroupBy(i => 0)
                    .ToDictionary(i => i.Key, i => i.ToList());
            }
        }
    }
}
