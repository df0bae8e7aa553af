/*
 * Turns each TRXUISecurityLiability held by DataCoach into a flat export row mirroring the
 * liability's contract, order, trade, fee, interest and margin fields. The converting constructor
 * copies values across one-to-one, except the stock short name, which it fetches through
 * DataCoach's stock lookup. Export builds one row per liability and returns the rows keyed by
 * trade unit, or all under key 0 when grouping is off. Enum columns name Enum2Description as their
 * converter type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{

    [Export("融券负债")]
    class ExportSecurityLiability :BaseExport<ExportSecurityLiability>
    {
        /// <summary>
        /// Leaves every property at its default.
        /// </summary>
        public ExportSecurityLiability()
        {

        }
        /// <summary>
        /// Fields are copied as-is. The only computed value is ShortName, and the only renamed one
        /// is InterestPaid, stored as InterestPaids.
        /// </summary>
        public ExportSecurityLiability(TRXUISecurityLiability securityLiability)
        {
            this.TradeUnit = securityLiability.TradeUnit;
            this.ContractCode =securityLiability.ContractCode;
            this.RenewalDueDate =securityLiability.RenewalDueDate;
            this.ReturnDeadline =securityLiability.ReturnDeadline;
            this.Symbol =securityLiability.Symbol;
            // When symbol and market match no stock, ShortName is null rather than the constructor
            // failing.
            this.ShortName =DataCoach.Instance.GetStock(securityLiability.Symbol, securityLiability.Market)?.ShortName;
            this.Market =securityLiability.Market;
            this.OpenDate =securityLiability.OpenDate;
            this.TotalDebit =securityLiability.TotalDebit;
            this.ContractIncome =securityLiability.ContractIncome;
            this.ContractStatus = securityLiability.ContractStatus;
            this.PositionType =securityLiability.PositionType;
            this.StockAccount =securityLiability.StockAccount;
            this.MarginRatio =securityLiability.MarginRatio;
            this.OrderID =securityLiability.OrderID;
            this.ExOrderID =securityLiability.ExOrderID;
            this.OrderPrice =securityLiability.OrderPrice;
            this.OrderQty =securityLiability.OrderQty;
            this.TradePrice =securityLiability.TradePrice;
            this.TradeQty =securityLiability.TradeQty;
            this.TradeTurnover =securityLiability.TradeTurnover;
            this.TradeCharges =securityLiability.TradeCharges;
            this.ContractInitQty =securityLiability.ContractInitQty;
            this.ContractInitCharges =securityLiability.ContractInitCharges;
            this.ContractDayQty =securityLiability.ContractDayQty;
            this.ContractDayCharges =securityLiability.ContractDayCharges;
            this.ContractDayInterest =securityLiability.ContractDayInterest;
            // The source property is InterestPaid while the row property has a trailing s, so
            // renaming either side means updating this line.
            this.InterestPaids =securityLiability.InterestPaid;
            this.QtyPaid =securityLiability.QtyPaid;
            this.ContractInterest =securityLiability.ContractInterest;
            this.BondUsed =securityLiability.BondUsed;
            this.AnnualRate =securityLiability.AnnualRate;
            this.CashGroupNo =securityLiability.CashGroupNo;
        }

        /// <summary>
        /// Exported as a column and also used as the dictionary key when Export groups by unit.
        /// </summary>
        [Export("交易单元")]
        public int TradeUnit { get; }
        
        [Export("合约编号")] 
        public string ContractCode { get; }

        /// <summary>
        /// Both deadlines, like OpenDate, name DateTimeToDate as their converter type, whereas the
        /// order times use DateTimeToTime.
        /// </summary>
        [Export("续签到期日期",typeof(DateTimeToDate))]
        public DateTime RenewalDueDate { get; }

        [Export("归还截止日期",typeof(DateTimeToDate))]
        public DateTime ReturnDeadline { get; }

        [Export("代码")]
        public string Symbol { get; }

        [Export("名称")]
        public string ShortName { get; }

        [Export("市场",typeof(Enum2Description))]
        public TRXMarket Market { get; }

        [Export("合约日期",typeof(DateTimeToDate))]
        public DateTime OpenDate { get; }
        
        [Export("负债总额")]
        public double TotalDebit { get; }
        
        [Export("融券合约盈亏")]
        public double ContractIncome { get; }

        [Export("合约状态",typeof(Enum2Description))]
        public TRXContractStatus ContractStatus { get; }

        [Export("头寸类型",typeof(Enum2Description))]
        public TRXCreditPositionType PositionType { get; }
        
        [Export("证券帐号")]
        public string StockAccount { get; }
        
        [Export("保证金比率")]
        public double MarginRatio { get; }
        
        [Export("委托编号")]
        public long OrderID { get; }
        
        [Export("柜台单号")]
        public string ExOrderID { get; }
        
        [Export("委托价")]
        public double OrderPrice { get; }
        
        [Export("委托数量")]
        public long OrderQty { get; }
        
        [Export("成交价格")]
        public double TradePrice { get; }

        /// <summary>
        /// TradeQty, unlike its neighbours, has a public setter, so it can change after
        /// construction.
        /// </summary>
        [Export("成交数量")] 
        public long TradeQty { get; set; }
       
        [Export("成交金额")]
        public double TradeTurnover { get; }
        
        [Export("成交手续费")]
        public double TradeCharges { get; }
        
        [Export("期初合约数量")]
        public long ContractInitQty { get; }
        
        [Export("期初合约交易手续费")]
        public double ContractInitCharges { get; }
        
        [Export("日间实时合约数量")]
        public long ContractDayQty { get;}
        
        [Export("日间实时合约交易手续费")]
        public double ContractDayCharges { get; }
        
        [Export("日间实时利息金额")]
        public double ContractDayInterest { get; }
        
        [Export("已还利息")]
        public double InterestPaids { get; }
        
        [Export("已还数量")]
        public long QtyPaid { get; }

        [Export("合约利息金额")]
        public double ContractInterest { get; }
        
        [Export("已用保证金")]
        public double BondUsed { get; }
        


        [Export("年利率")]
        public double AnnualRate { get; }

        [Export("头寸编号")]
        public string CashGroupNo { get; }
        /// <summary>
        /// Each liability from GetDataList becomes exactly one row, with no deduplication or null
        /// filtering. For example, two liabilities in unit 7 and one in unit 9 give keys 7 and 9
        /// with lists of 2 and 1, while the ungrouped branch puts all three under key 0. An empty
        /// source gives an empty dictionary.
        /// </summary>
        public override Dictionary<int, List<ExportSecurityLiability>> Export(bool isGroupbyUnit)
        {
            if(isGroupbyUnit)
               return DataCoach.Instance.GetDataList<TRXUISecurityLiability>().Select(i=>new ExportSecurityLiability(i)).GroupBy(i=>i.TradeUnit).ToDictionary(i=>i.Key,i=>i.ToList());
            else
                return DataCoach.Instance.GetDataList<TRXUISecurityLiability>().Select(i => new ExportSecurityLiability(i)).GroupBy(i =>0).ToDictionary(i => i.Key, i => i.ToList());
        }
    }
}
