/*
 * Builds read-only export rows from financing-liability records. Each row copies the record's
 * fields and adds a stock short name looked up through DataCoach. Export turns the current record
 * list into rows keyed by trade unit, or all under key 0. Date and enum properties name a
 * converter type next to their label in the Export attribute, while numbers and strings carry only
 * a label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.galretra.api;
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("融资负债")]
    class ExportFinancingLiability : BaseExport<ExportFinancingLiability>
    {
        /// <summary>
        /// Leaves strings null, numbers 0, dates at DateTime.MinValue and enums at their zero
        /// value, since get-only properties can only be set in a constructor.
        /// </summary>
        public ExportFinancingLiability()
        { }
        /// <summary>
        /// All properties except ShortName are copied unchanged from the record.
        /// </summary>
        public ExportFinancingLiability(com.galretra.api.TRXUIFinancingLiability financingLiability)
        {
            TradeUnit = financingLiability.TradeUnit;
            ContractCode = financingLiability.ContractCode;
            RenewalDueDate = financingLiability.RenewalDueDate;
            ReturnDeadline = financingLiability.ReturnDeadline;
            Symbol = financingLiability.Symbol;
            // The name is looked up by both Symbol and Market. If GetStock returns null, the
            // null-conditional leaves ShortName null instead of throwing a NullReferenceException.
            ShortName = DataCoach.Instance.GetStock(financingLiability.Symbol, financingLiability.Market)?.ShortName;
            Market = financingLiability.Market;
            ContractStatus = financingLiability.ContractStatus;
            PositionType = financingLiability.PositionType;
            BondUsed = financingLiability.BondUsed;
            ContractInterest = financingLiability.ContractInterest;
            FundPaid = financingLiability.FundPaid;
            InterestPaid = financingLiability.InterestPaid;
            ContractDayInterest = financingLiability.ContractDayInterest;
            ContractDayCharges = financingLiability.ContractDayCharges;
            ContractDayFund = financingLiability.ContractDayFund;
            ContractInitCharges = financingLiability.ContractInitCharges;
            ContractInitFund = financingLiability.ContractInitFund;
            TradeCharges = financingLiability.TradeCharges;
            TradeTurnover = financingLiability.TradeTurnover;
            TradeQty = financingLiability.TradeQty;
            TradePrice = financingLiability.TradePrice;
            OrderQty = financingLiability.OrderQty;
            OrderPrice = financingLiability.OrderPrice;
            ExOrderID = financingLiability.ExOrderID;
            MarginRatio = financingLiability.MarginRatio;
            ContractIncome = financingLiability.ContractIncome;
            TotalDebit = financingLiability.TotalDebit;
            OpenDate = financingLiability.OpenDate;
            OrderID = financingLiability.OrderID;
            TradingDay = financingLiability.TradingDay;
            AnnualRate = financingLiability.AnnualRate;
            CashGroupNo = financingLiability.CashGroupNo;
        }
        [Export("交易单元")]
        public int TradeUnit { get; }
        [Export("合约编号")]
        public string ContractCode { get; }
        /// <summary>
        /// Date columns pair their label with the DateTimeToDate converter type, as OpenDate and
        /// TradingDay do. A new date column should name it the same way.
        /// </summary>
        [Export("续签到期日期", typeof(DateTimeToDate))]
        public DateTime RenewalDueDate { get; }
        [Export("归还截止日期", typeof(DateTimeToDate))]
        public DateTime ReturnDeadline { get; }
        [Export("代码")]
        public string Symbol { get; }
        [Export("名称")]
        public string ShortName { get; }
        /// <summary>
        /// Enum columns pass Enum2Description as their converter type. Market is also half of the
        /// lookup key used for ShortName.
        /// </summary>
        [Export("证券市场", typeof(Enum2Description))]
        public TRXMarket Market { get; }
        [Export("合约状态", typeof(Enum2Description))]
        public TRXContractStatus ContractStatus { get; }
        [Export("头寸类型", typeof(Enum2Description))]
        public TRXCreditPositionType PositionType { get; }
        [Export("已用保证金")]
        public double BondUsed { get; }
        [Export("合约利息金额")]
        public double ContractInterest { get; }
        [Export("已还金额")]
        public double FundPaid { get; }
        [Export("已还利息")]
        public double InterestPaid { get; }
        [Export("日间实时利息金额")]
        public double ContractDayInterest { get; }
        [Export("日间实时合约交易手续费")]
        public double ContractDayCharges { get; }
        [Export("日间实时合约金额")]
        public double ContractDayFund { get; }
        [Export("期初合约交易手续费")]
        public double ContractInitCharges { get; }
        [Export("期初合约金额")]
        public double ContractInitFund { get; }
        [Export("成交手续费")]
        public double TradeCharges { get; }
        [Export("成交金额")]
        public double TradeTurnover { get; }
        /// <summary>
        /// Quantities and OrderID are long rather than double, so the record's values must convert
        /// implicitly to long for the constructor assignments to compile.
        /// </summary>
        [Export("成交数量")]
        public long TradeQty { get; }
        [Export("成交价格")]
        public double TradePrice { get; }
        [Export("委托数量")]
        public long OrderQty { get; }
        [Export("委托价")]
        public double OrderPrice { get; }
        [Export("柜台单号")]
        public string ExOrderID { get; }
        [Export("保证金比率")]
        public double MarginRatio { get; }
        [Export("融资合约盈亏")]
        public double ContractIncome { get; }
        [Export("总负债")]
        public double TotalDebit { get; }
        [Export("合约日期", typeof(DateTimeToDate))]
        public DateTime OpenDate { get; }
        [Export("委托编号")]
        public long OrderID { get; }
        [Export("交易日", typeof(DateTimeToDate))]
        public DateTime TradingDay { get; }
        [Export("年利率")]
        public double AnnualRate { get; }
        [Export("头寸编号")]
        public string CashGroupNo { get; }

        /// <summary>
        /// With isGroupbyUnit, there is one list per distinct TradeUnit; otherwise all rows sit
        /// under key 0. Each call rereads the list and repeats the GetStock lookup for every
        /// record. An empty list gives an empty dictionary.
        /// </summary>
        public override Dictionary<int, List<ExportFinancingLiability>> Export(bool isGroupbyUnit)
        {
            if(isGroupbyUnit)
            {
                return DataCoach.Instance.GetDataList<com.galretra.api.TRXUIFinancingLiability>().Select(i => new ExportFinancingLiability(i)).GroupBy(i => i.TradeUnit).ToDictionary(i => i.Key, i => i.ToList());
            }
            return DataCoach.Instance.GetDataList<com.galretra.api.TRXUIFinancingLiability>().Select(i => new ExportFinancingLiability(i)).GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());
        }
    }
}
