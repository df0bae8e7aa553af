/*
 * Turns the borrowable-security records held by DataCoach into export rows, one per record, with
 * the security's short name looked up by symbol and market. Enum-typed columns carry
 * Enum2Description in their Export attribute alongside the header. Export keys the rows either by
 * trade unit or all under key 0.
 */
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("可融证券")]
    class ExportBorrowingSecurity : BaseExport<ExportBorrowingSecurity>
    {
        public ExportBorrowingSecurity()
        {
        }
        public ExportBorrowingSecurity(com.galretra.api.TRXBorrowingSecurity borrowingSecurity)
        {
            this.TradeUnit = borrowingSecurity.TradeUnit;
            this.Symbol = borrowingSecurity.Symbol;
            // The stock is looked up by symbol together with market, since the same symbol can be
            // listed on more than one market; ShortName stays null when no match exists.
            this.ShortName = DataCoach.Instance.GetStock(borrowingSecurity.Symbol, borrowingSecurity.Market)?.ShortName;
            this.Market = borrowingSecurity.Market;
            this.SecurityBorrowingRatio = borrowingSecurity.SecurityBorrowingRatio;
            this.AvailableToBorrowQty = borrowingSecurity.AvailableToBorrowQty;
            this.RealBuyAmount = borrowingSecurity.RealBuyAmount;
            this.RealSellAmount = borrowingSecurity.RealSellAmount;
            this.SecurityStatus = borrowingSecurity.SecurityStatus;
            this.PositionType = borrowingSecurity.PositionType;
        }

        [Export("交易单元")]
        public int TradeUnit { get; }

        [Export("代码")]
        public string Symbol { get; }

        [Export("名称")]
        public string ShortName { get; }

        /// <summary>
        /// Market, SecurityStatus and PositionType are the only columns that pass Enum2Description
        /// in their Export attribute.
        /// </summary>
        [Export("市场", typeof(Enum2Description))]
        public com.galretra.api.TRXMarket Market { get; }

        [Export("融券保证金比例")]
        public double SecurityBorrowingRatio { get; }

        [Export("可用数量")]
        public long AvailableToBorrowQty { get; }

        [Export("回报买入数量")]
        public double RealBuyAmount { get; }

        [Export("回报卖出数量")]
        public double RealSellAmount { get; }

        [Export("融券状态", typeof(Enum2Description))]
        public com.galretra.api.TRXSecurityStatus SecurityStatus { get; }

        [Export("头寸性质", typeof(Enum2Description))]
        public com.galretra.api.TRXCreditPositionType PositionType { get; }
        /// <summary>
        /// Each call re-reads the current list from DataCoach and builds fresh rows.
        /// </summary>
        public override Dictionary<int, List<ExportBorrowingSecurity>> Export(bool isGroupbyUnit)
        {
            // With grouping, each distinct TradeUnit becomes a key holding its rows; without it,
            // all rows share key 0. No records means an empty dictionary, not a key-0 entry with
            // an empty list.
            if (isGroupbyUnit)
            {
                return DataCoach.Instance.GetDataList<com.galretra.api.TRXBorrowingSecurity>().Select(i => new ExportBorrowingSecurity(i)).GroupBy(i => i.TradeUnit).ToDictionary(i => i.Key, i => i.ToList());
            }
            else
            {
                return DataCoach.Instance.GetDataList<com.galretra.api.TRXBorrowingSecurity>().Select(i => new ExportBorrowingSecurity(i)).GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());
            }
        }
    }
}
