/*
 * Turns the order reports held by DataCoach into export rows, one ExportOrder per distinct order
 * ID. Export gathers the reports. The converting constructor copies each report's fields and
 * resolves product and stock names through DataCoach lookups. The rows come back keyed by trade
 * unit, or all under key 0.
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

    [Export("订单")]
    class ExportOrder :BaseExport<ExportOrder>
    {
        public ExportOrder()
        {

        }
        public ExportOrder(TRXOrderReportEx orderReport)
        {


            this.ClientOrderID = orderReport.ClientOrderID;
            this.OrderID =orderReport.OrderID;
            this.ParentOrderID =orderReport.ParentOrderID;
            this.StrategyID = orderReport.StrategyID;
            this.OrderTime =orderReport.OrderTime;
            this.OrderStatus =orderReport.OrderStatus;
            this.ApprovalStatus = orderReport.ApprovalStatus;
            this.TradeUnit = orderReport.TradeUnit;
            // The product name resolves in two steps: trade unit to account, then the account's
            // ProductID to product. A missing account falls back to ProductID 0 for the product
            // lookup.
            var account = DataCoach.Instance.GetAccount(orderReport.TradeUnit);
            var product = DataCoach.Instance.GetProduct(account?.ProductID ?? default(int));
            // Without a product the column shows only the trade unit, e.g. "1001". With one it
            // shows short name and unit, e.g. ShortName "Fund A" and unit 1001 give "Fund
            // A(1001)".
            if (product == null)
            {
                this.ProductName = this.TradeUnit.ToString();
            }
            else
            {
                this.ProductName = $"{product?.ShortName}({this.TradeUnit})";
            }
            this.Symbol =orderReport.Symbol;
            this.ShortName =DataCoach.Instance.GetStock(orderReport.Symbol, orderReport.Market)?.ShortName;
            this.Market =orderReport.Market;
            // Multiplying by 1.0 makes the division floating-point, so integral quantities don't
            // truncate. P2 renders a two-decimal percentage, e.g. CumQty 250 of Quantity 1000
            // gives "25.00%". Commas, such as group separators in a large percentage, are then
            // stripped.
            this.Progress = $"{1.0*orderReport.CumQty/orderReport.Quantity:P2}".Replace(",","");
            this.Side =orderReport.Side;
            this.AvgPrice =orderReport.AvgPrice;
            this.Price =orderReport.Price;
            this.Quantity =(long)orderReport.Quantity;
            this.CumQty =(long)orderReport.CumQty;
            this.LeavesQty =(long)orderReport.LeavesQty;
            this.TotalTradingAmount =orderReport.TotalTradingAmount;
            this.PriceType =orderReport.PriceType;
            // "\r\n" is replaced before "\n" so a Windows line break becomes one space, e.g.
            // "a\r\nb" becomes "a b"; the reverse order would leave a stray carriage return.
            this.ErrorMessage =orderReport.ErrorMessage?.Replace("\r\n", " ").Replace(",", " ").Replace("\n", " ");//防止csv格式错乱
            this.ApprovalTime =orderReport.ApprovalTime;
            this.Approver =orderReport.Approver;

        }


        /// <summary>
        /// TradeUnit carries no Export attribute here, yet Export reads it as the grouping key.
        /// </summary>
        public int TradeUnit { get; }

        [Export("委托编号")]
        public long ClientOrderID { get; }

        [Export("订单编号")]
        public long OrderID { get; }

        [Export("母单订单编号")]
        public long ParentOrderID { get; set; }
        
        [Export("文件单编号")]
        public object StrategyID { get; }
        
        [Export("下单时间",typeof(DateTimeToTime))]
        public DateTime OrderTime { get; }
        
        [Export("状态")]
        public TRXOrderStatus OrderStatus { get; }

        [Export("审批状态",typeof(Enum2Description))]
        public TRXApprovalStatus ApprovalStatus { get; }
        
        [Export("产品")]
        public string ProductName { get; set; }

        [Export("代码")]
        public string Symbol { get; }
        
        /// <summary>
        /// ShortName is filled from the stock lookup but, unlike the labelled properties, carries
        /// no Export attribute.
        /// </summary>
        public string ShortName { get; }

        [Export("市场",typeof(Enum2Description))]
        public TRXMarket Market { get; }
        
        [Export("交易进度")]
        public string Progress { get; set; }

        [Export("交易方向", typeof(Enum2Description))]
        public TRXSide Side { get; }

        [Export("成交均价")]
        public double AvgPrice { get; }

        [Export("委托价")]
        public double Price { get; }

        [Export("委托量")]
        public long Quantity { get; }

        [Export("成交量")]
        public long CumQty { get; }

        [Export("剩余量")]
        public long LeavesQty { get; }
        
        [Export("总成交金额")]
        public double TotalTradingAmount { get; }

        [Export("价格类型",typeof(Enum2Description))]
        public TRXPriceType PriceType { get; }
        
        [Export("审批时间",typeof(DateTimeToTime))]
        public DateTime ApprovalTime { get; }

        [Export("审批人",typeof(UserId2String))]
        public int Approver { get; }

        [Export("消息")]
        public string ErrorMessage { get; }
        /// <summary>
        /// Orders from all report lists are flattened, and each is converted after an as-cast to
        /// TRXOrderReportEx. DistinctBy on OrderID keeps the first row per order, so an order
        /// appearing in several lists is exported once. With no orders, either branch returns an
        /// empty dictionary rather than an empty list under key 0.
        /// </summary>
        public override Dictionary<int, List<ExportOrder>> Export(bool isGroupbyUnit)
        {
            if (isGroupbyUnit)
                return DataCoach.Instance.GetDataList<TRXOrderReportList>().SelectMany(i => i.Orders.ToArray()).Select(i => new ExportOrder(i as TRXOrderReportEx)).DistinctBy(i=>i.OrderID).GroupBy(i => i.TradeUnit).ToDictionary(i => i.Key,i=>i.ToList());
            else
                return DataCoach.Instance.GetDataList<TRXOrderReportList>().SelectMany(i => i.Orders.ToArray()).Select(i => new ExportOrder(i as TRXOrderReportEx)).DistinctBy(i => i.OrderID).GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());
        }
    }
}
