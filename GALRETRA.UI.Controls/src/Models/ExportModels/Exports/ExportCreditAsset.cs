/*
 * Wraps each credit-asset record that DataCoach returns in a read-only row object. The class
 * carries one Export label for the whole export, and each property carries its own label. The
 * copying constructor fills the rows, and Export reads the current record list, wraps every record
 * and returns the rows either keyed by trade unit or all under the single key 0. Rows share no
 * state, and each Export call builds fresh rows from whatever DataCoach holds at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    /// <summary>
    /// The generic argument is this class itself, so the Export override returns lists of this same
    /// row type.
    /// </summary>
    [Export("信用资产")]
    class ExportCreditAsset : BaseExport<ExportCreditAsset>
    {
        /// <summary>
        /// Leaves every get-only property at its default of 0, because such properties can only be
        /// assigned inside a constructor. Rows with real values come only from the copying
        /// constructor below.
        /// </summary>
        public ExportCreditAsset()
        { }
        /// <summary>
        /// Copies each record field one-to-one into the property of the same name, with nothing
        /// computed or converted. A new column therefore needs a property with an Export label and
        /// an assignment here, or it stays 0.
        /// </summary>
        public ExportCreditAsset(com.galretra.api.TRXUICreditAsset creditAsset)
        {
            TradeUnit = creditAsset.TradeUnit;
            GuarantyAsset = creditAsset.GuarantyAsset;
            TotalDebit = creditAsset.TotalDebit;
            NetAsset = creditAsset.NetAsset;
            MaintenanceRatio = creditAsset.MaintenanceRatio;
            AvailableMargin = creditAsset.AvailableMargin;
            SecuritiesFinancingCost = creditAsset.SecuritiesFinancingCost;
            AvailableMarginBuy = creditAsset.AvailableMarginBuy;
            MarginBuyInterest = creditAsset.MarginBuyInterest;
            AvailableToShortSell = creditAsset.AvailableToShortSell;
            ShortSellInterest = creditAsset.ShortSellInterest;
            MarketValue = creditAsset.MarketValue;
            CashAsset = creditAsset.CashAsset;
            UsedMargin = creditAsset.UsedMargin;
            WithdrawQuota = creditAsset.WithdrawQuota;
            AvailableBuyCollateral = creditAsset.AvailableBuyCollateral;
            AvailableBuyRepay = creditAsset.AvailableBuyRepay;
            AvailableCashRepay = creditAsset.AvailableCashRepay;
            MarginBuyLimit = creditAsset.MarginBuyLimit;
            UsedMarginBuyQuota = creditAsset.UsedMarginBuyQuota;
            MarginBuyAmount = creditAsset.MarginBuyAmount;
            MarginBuyCommission = creditAsset.MarginBuyCommission;
            MarginBuyMarketValue = creditAsset.MarginBuyMarketValue;
            MarginBuyProfit = creditAsset.MarginBuyProfit;
            ShortSellLimit = creditAsset.ShortSellLimit;
            UsedShortSellQuota = creditAsset.UsedShortSellQuota;
            ShortSellAmount = creditAsset.ShortSellAmount;
            ShortSellCommission = creditAsset.ShortSellCommission;
            ShortSellMarketValue = creditAsset.ShortSellMarketValue;
            ShortSellProfit = creditAsset.ShortSellProfit;
            OtherCommission = creditAsset.OtherCommission;
            UnderlyingMarketValue = creditAsset.UnderlyingMarketValue;
            NoFillMarginBuyAmount = creditAsset.NoFillMarginBuyAmount;
            NoFillShortSellAmount = creditAsset.NoFillShortSellAmount;
            OtherAmount = creditAsset.OtherAmount;
            OtherInterest = creditAsset.OtherInterest;
            CollateralConversionAsset = creditAsset.CollateralConversionAsset;
            ShortSellBalance = creditAsset.ShortSellBalance;
            TotalInterest = creditAsset.TotalInterest;
            UsedShortSellAmount = creditAsset.UsedShortSellAmount;
            LeftShortSellAmount = creditAsset.LeftShortSellAmount;
            AvailableIPOAmount = creditAsset.AvailableIPOAmount;
            CollateralFinProdAsset = creditAsset.CollateralFinProdAsset;
            CollateralConversionFinProdAsset = creditAsset.CollateralConversionFinProdAsset;
            CollateralAsset = creditAsset.CollateralAsset;
            UnfairNetAsset = creditAsset.UnfairNetAsset;
        }
        /// <summary>
        /// This is the only int column and the key that Export groups on when grouping by unit.
        /// </summary>
        [Export("交易单元")]
        public int TradeUnit { get; }
        [Export("担保资产")]
        public double GuarantyAsset { get; }
        [Export("负债总额")]
        public double TotalDebit { get; }
        [Export("净资产")]
        public double NetAsset { get; }
        [Export("维持担保比例")]
        public double MaintenanceRatio { get; }
        [Export("可用保证金")]
        public double AvailableMargin { get; }
        [Export("转融通成本费用")]
        public double SecuritiesFinancingCost { get; }
        [Export("融资可用额度")]
        public double AvailableMarginBuy { get; }
        [Export("融资合约利息")]
        public double MarginBuyInterest { get; }
        [Export("融券可用额度")]
        public double AvailableToShortSell { get; }
        [Export("融券合约利息")]
        public double ShortSellInterest { get; }
        [Export("证券市值")]
        public double MarketValue { get; }
        [Export("现金资产")]
        public double CashAsset { get; }
        [Export("已用保证金")]
        public double UsedMargin { get; }
        [Export("可转出资产")]
        public double WithdrawQuota { get; }
        [Export("买担保品可用资金")]
        public double AvailableBuyCollateral { get; }
        [Export("买券还券可用资金")]
        public double AvailableBuyRepay { get; }
        [Export("现金还款可用资金")]
        public double AvailableCashRepay { get; }
        [Export("融资额度上限")]
        public double MarginBuyLimit { get; }
        [Export("融资已用额度")]
        public double UsedMarginBuyQuota { get; }
        [Export("融资合约金额")]
        public double MarginBuyAmount { get; }
        [Export("融资合约费用")]
        public double MarginBuyCommission { get; }
        [Export("融资市值")]
        public double MarginBuyMarketValue { get; }
        [Export("融资合约盈亏")]
        public double MarginBuyProfit { get; }
        [Export("融券额度上限")]
        public double ShortSellLimit { get; }
        [Export("融券已用额度")]
        public double UsedShortSellQuota { get; }
        [Export("融券合约金额")]
        public double ShortSellAmount { get; }
        [Export("融券合约费用")]
        public double ShortSellCommission { get; }
        [Export("融券市值")]
        public double ShortSellMarketValue { get; }
        [Export("融券合约盈亏")]
        public double ShortSellProfit { get; }
        [Export("其它费用")]
        public double OtherCommission { get; }
        [Export("标的证券市值")]
        public double UnderlyingMarketValue { get; }
        [Export("融资未成交金额")]
        public double NoFillMarginBuyAmount { get; }
        [Export("融券未成交金额")]
        public double NoFillShortSellAmount { get; }
        [Export("其它合约金额")]
        public double OtherAmount { get; }
        [Export("其它合约利息")]
        public double OtherInterest { get; }
        [Export("证券担保折算资产")]
        public double CollateralConversionAsset { get; }
        [Export("融券卖出所得总额")]
        public double ShortSellBalance { get; }
        [Export("合约总利息")]
        public double TotalInterest { get; }
        [Export("融券卖出所得已使用金额")]
        public double UsedShortSellAmount { get; }
        [Export("融券卖出所得剩余金额")]
        public double LeftShortSellAmount { get; }
        [Export("中签缴款可用资金")]
        public double AvailableIPOAmount { get; }
        [Export("担保理财资产")]
        public double CollateralFinProdAsset { get; }
        [Export("担保理财折算资产")]
        public double CollateralConversionFinProdAsset { get; }
        [Export("担保资产(非公允价)")]
        public double CollateralAsset { get; }
        [Export("净资产(非公允价)")]
        public double UnfairNetAsset { get; }

        /// <summary>
        /// Both branches wrap every record through the copying constructor and then group the rows.
        /// With isGroupbyUnit the key is TradeUnit; otherwise every row goes under key 0. Example:
        /// records with units 3, 3 and 7 give {3: [a, b], 7: [c]} when grouped and {0: [a, b, c]}
        /// when not. An empty data list yields an empty dictionary rather than key 0 with an empty
        /// list, because GroupBy then produces no groups.
        /// </summary>
        public override Dictionary<int, List<ExportCreditAsset>> Export(bool isGroupbyUnit)
        {
            if(isGroupbyUnit)
            {
                // ToDictionary cannot meet a duplicate key here, since GroupBy already yields one
                // group per distinct TradeUnit.
                return DataCoach.Instance.GetDataList<com.galretra.api.TRXUICreditAsset>().Select(i => new ExportCreditAsset(i)).GroupBy(i => i.TradeUnit).ToDictionary(i => i.Key, i => i.ToList());
            }
            // The constant key puts all rows into one group. Row order follows the order
            // GetDataList returned, because GroupBy keeps source order within a group and ToList
            // keeps it too.
            return DataCoach.Instance.GetDataList<com.galretra.api.TRXUICreditAsset>().Select(i => new ExportCreditAsset(i)).GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());
        }
    }
}
