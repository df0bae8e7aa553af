/*
 * Turns every TRXPosition held by DataCoach into an export row, copying its quantities, cost
 * price, profit and market value and adding the stock short name from DataCoach's stock lookup.
 * Export then keys the rows by trade unit or, ungrouped, puts them all under key 0.
 */
using System.Collections.Generic;
using System.Linq;
using com.galretra.api;
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("持仓")]
    class ExportPosition :BaseExport<ExportPosition>
    {
        /// <summary>
        /// Leaves every property at its default.
        /// </summary>
        public ExportPosition()
        {

        }
        public ExportPosition(TRXPosition position)
        {
            this.TradeUnit = position.TradeUnit;
            this.Symbol =position.Symbol;
            // The name comes from a DataCoach lookup by symbol and market; when no stock matches,
            // StockName stays null.
            this.StockName =DataCoach.Instance.GetStock(position.Symbol, position.Market)?.ShortName;
            this.Market =position.Market;
            this.LatestQty =position.LatestQty;
            this.AvailableQty =position.AvailableQty;
            this.YesterdayQty =position.YesterdayQty;
            this.CostPrice =position.CostPrice;
            this.ProfitAndLoss =position.ProfitAndLoss;
            this.MarketValue =position.MarketValue;

        }
        [Export("交易单元")]
        public int TradeUnit { get; }

        [Export("代码")]
        public string Symbol { get; }

        [Export("名称")]
        public string StockName { get; }
        
        [Export("市场",typeof(Enum2Description))]
        public TRXMarket Market { get; }
        
        [Export("当前数量")]
        public long LatestQty { get; }
        
        [Export("可用数量")]
        public long AvailableQty { get; }

        [Export("日初数量")]
        public long YesterdayQty { get; }

        [Export("成本价")]
        public double CostPrice { get; }
        
        [Export("盈亏金额")]
        public double  ProfitAndLoss { get; }
        
        [Export("市值")]
        public double MarketValue { get; }
        

        /// <summary>
        /// Positions are not deduplicated, unlike orders, so every entry from GetDataList becomes
        /// one row. An empty source yields an empty dictionary in both branches.
        /// </summary>
        public override Dictionary<int, List<ExportPosition>> Export(bool isGroupbyUnit)
        {
            if (isGroupbyUnit)
                return DataCoach.Instance.GetDataList<TRXPosition>().Select(i=>new ExportPosition(i)).GroupBy(i=>i.TradeUnit).ToDictionary(i=>i.Key,i=>i.ToList());
            else
                return DataCoach.Instance.GetDataList<TRXPosition>().Select(i => new ExportPosition(i)).GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());
        }
    }
}
