/*
 * Export row for unfinished-order reports. The constructor maps one ClientUnfinishedOrderReport
 * into read-only properties, converting its side to TRXSide and its day and time fields to
 * DateTime through Utils helper methods. Export turns every such report DataCoach holds into one
 * row. Attribute converters format the price column as a percentage and the three DateTime columns
 * as dates. Unlike the trade export, rows are not deduplicated.
 */
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("回购资产")]
    class ExportUnfinishedOrder : BaseExport<ExportUnfinishedOrder>
    {
        public ExportUnfinishedOrder()
        {

        }

        public ExportUnfinishedOrder(com.cytatix.jalratra.common.netcomm.proto.ClientUnfinishedOrderReport clientUnfinished)
        {
            // TradeUnit comes from the report's Account, and it is the key Export groups by.
            this.TradeUnit = clientUnfinished.Account;
            this.StockAccount = clientUnfinished.StockAccount;
            this.Symbol = clientUnfinished.Symbol;
            // ExDestination serves both as the market for the name lookup and as the Market
            // column. An unknown security leaves ShortName null.
            this.ShortName = DataCoach.Instance.GetStock(clientUnfinished.Symbol, clientUnfinished.ExDestination)?.ShortName;
            this.Market = clientUnfinished.ExDestination;
            // Utils.Convert maps the report's side value to TRXSide.
            this.Side = com.galretra.api.impl.Utils.Convert(clientUnfinished.Side);
            this.TradeId = clientUnfinished.TradeId;
            this.TradePrice = clientUnfinished.TradePrice;
            this.TradeQty = clientUnfinished.TradeQty;
            this.TradeTurnover = clientUnfinished.TradeTurnover;
            this.ExtraAmount = clientUnfinished.ExtraAmount;
            this.ClearAmount = clientUnfinished.ClearAmount;
            // These three values export only their date part, since each uses DateTimeToDate.
            this.TradingDay = com.galretra.api.impl.Utils.ToDateTimeFromYYYYMMdd(clientUnfinished.TradingDay);
            this.ClearTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(clientUnfinished.ClearTime);
            this.CloseTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(clientUnfinished.CloseTime);
            this.Comment = clientUnfinished.Comment;
        }

        [Export("交易单元")]
        public int TradeUnit { get; }

        [Export("证券帐户")]
        public string StockAccount { get; }

        [Export("回购代码")]
        public string Symbol { get; }

        [Export("名称")]
        public string ShortName { get; }

        [Export("市场", typeof(Enum2Description))]
        public com.cytatix.jalratra.common.netcomm.proto.ExDestination Market { get; }

        [Export("交易方向", typeof(Enum2Description))]
        public com.galretra.api.TRXSide Side { get; }

        [Export("成交编号")]
        public string TradeId { get; }

        /// <summary>
        /// Double2Percent multiplies by 100, so a stored 0.0325 exports as 3.25 with the culture's
        /// percent sign.
        /// </summary>
        [Export("回购利率(%)", typeof(Double2Percent))]
        public double TradePrice { get; }

        [Export("成交量")]
        public long TradeQty { get; }

        [Export("成交金额")]
        public double TradeTurnover { get; }

        [Export("预计利息")]
        public double ExtraAmount { get; }

        [Export("清算金额")]
        public double ClearAmount { get; }

        [Export("回购日期", typeof(DateTimeToDate))]
        public DateTime TradingDay { get; }

        [Export("清算日期", typeof(DateTimeToDate))]
        public DateTime ClearTime { get; }

        [Export("交割日期", typeof(DateTimeToDate))]
        public DateTime CloseTime { get; }

        [Export("备注")]
        public string Comment { get; }

        /// <summary>
        /// One row per report with no deduplication, grouped by TradeUnit or all under key 0. An
        /// empty source gives an empty dictionary.
        /// </summary>
        public override Dictionary<int, List<ExportUnfinishedOrder>> Export(bool isGroupbyUnit)
        {
            if (isGroupbyUnit)
            {
                return DataCoach.Instance
                    .GetDataList<com.cytatix.jalratra.common.netcomm.proto.ClientUnfinishedOrderReport>()
                    .Select(i => new ExportUnfinishedOrder(i))
                    .GroupBy(i => i.TradeUnit).ToDictionary(i => i.Key, i => i.ToList());
            }
            else
            {
                return DataCoach.Instance
                    .GetDataList<com.cytatix.jalratra.common.netcomm.proto.ClientUnfinishedOrderReport>()
                    .Select(i => new ExportUnfinishedOrder(i))
                    .GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());
            }
        }
    }
}
