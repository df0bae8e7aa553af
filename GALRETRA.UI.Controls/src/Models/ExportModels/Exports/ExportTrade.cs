/*
 * Export row for trades. The constructor copies a trade report's fields into read-only properties
 * and looks up the security's short name. Export builds the rows from every trade report list
 * DataCoach holds. Attributes give the sheet caption and the column captions, and name converter
 * types for the time and enum columns. Rows are deduplicated on trade ID plus order ID before
 * grouping.
 */
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("成交")]
    class ExportTrade : BaseExport<ExportTrade>
    {
        public ExportTrade()
        {

        }

        public ExportTrade(TRXTradeReport tradeReport)
        {
            this.TradeUnit = tradeReport.TradeUnit;
            this.OrderID = tradeReport.OrderID;
            this.ClientOrderID = tradeReport.ClientOrderID;
            this.TradeTime = tradeReport.TradeTime;
            this.Side = tradeReport.Side;
            this.Symbol = tradeReport.Symbol;
            // Null when DataCoach returns no security for this symbol and market.
            this.ShortName = DataCoach.Instance.GetStock(tradeReport.Symbol, tradeReport.Market)?.ShortName;
            this.Market = tradeReport.Market;
            this.TradePrice = tradeReport.TradePrice;
            this.TradeQuantity = tradeReport.TradeQuantity;
            this.CumQty = tradeReport.CumQty;
            this.LeavesQty = tradeReport.LeavesQty;
            this.TradeAmount = tradeReport.TradeAmount;
            this.TotalTradingAmount = tradeReport.TotalTradingAmount;
            this.TradeID = tradeReport.TradeID;
        }

        /// <summary>
        /// Each Export attribute gives a column caption, and some also name a converter type
        /// applied to that value.
        /// </summary>
        [Export("交易单元")]
        public int TradeUnit { get; }

        [Export("订单号")]
        public long OrderID { get; }

        [Export("客户单号")]
        public long ClientOrderID { get; }

        [Export("成交时间", typeof(DateTimeToTime))]
        public DateTime TradeTime { get; }

        [Export("交易方向", typeof(Enum2Description))]
        public TRXSide Side { get; }

        [Export("代码")]
        public string Symbol { get; }

        [Export("名称")]
        public string ShortName { get; }

        [Export("市场", typeof(Enum2Description))]
        public TRXMarket Market { get; }

        [Export("成交价格")]
        public double TradePrice { get; }

        [Export("成交量")]
        public long TradeQuantity { get; }

        [Export("累计成交量")]
        public long CumQty { get; }

        [Export("剩余量")]
        public long LeavesQty { get; }

        [Export("成交额")]
        public double TradeAmount { get; }

        [Export("累计成交额")]
        public double TotalTradingAmount { get; }

        [Export("成交编号")]
        public string TradeID { get; }

        public override Dictionary<int, List<ExportTrade>> Export(bool isGroupbyUnit)
        {
            if (isGroupbyUnit)
            {
                // Trades are copied with ToArray and flattened, then only the first trade of each
                // TradeID and OrderID pair is kept, e.g. two reports of trade T1 on order 7 give
                // one row. Rows are keyed by trade unit.
                return DataCoach.Instance.GetDataList<TRXTradeReportList>()
                    .SelectMany(i => i.Trades.ToArray())
                    .GroupBy(i => new { i.TradeID, i.OrderID })
                    .Select(i => i.FirstOrDefault())
                    .Where(i => i != null)
                    .Select(i => new ExportTrade(i))
                    .GroupBy(i => i.TradeUnit).ToDictionary(i => i.Key, i => i.ToList());
            }
            else
            {
                // Same rows, all under key 0. With no trades the dictionary is empty and has no
                // key 0.
                return DataCoach.Instance.GetDataList<TRXTradeReportList>()
                    .SelectMany(i => i.Trades.ToArray())
                    .GroupBy(i => new { i.TradeID, i.OrderID })
                    .Select(i => i.FirstOrDefault())
                    .Where(i => i != null)
                    .Select(i => new ExportTrade(i))
                    .GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());
            }
        }
    }
}
