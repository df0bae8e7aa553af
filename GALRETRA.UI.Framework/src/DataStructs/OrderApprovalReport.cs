/*
 * Adapts an order-approval log report from the network protocol into the UI's order report shape.
 * The constructor keeps the source report and builds a TRXOrderReport from it field by field.
 */
using System;

namespace GALRETRA.UI.Framework.DataStructs
{
    public class OrderApprovalReport : OrderReport
    {
        /// <summary>
        /// Enum-like fields go through the Utils.Convert overloads, and both timestamps are parsed
        /// from yyyyMMddHHmmssfff text. The three quantity fields are cast to long. The text field
        /// becomes ErrorMessage, the destination becomes Market, and the account becomes TradeUnit.
        /// </summary>
        public OrderApprovalReport(com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReport report)
        {
            OrderApprovalLogReport = report;

            // TRXOrderReport is not declared here, so it comes from the OrderReport base class;
            // this constructor fills it completely from the report.
            TRXOrderReport = new com.galretra.api.TRXOrderReport()
            {
                ApprovalStatus = com.galretra.api.impl.Utils.Convert(report.ApprovalStatus), //审批状态
                ApprovalTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.ApprovalTime),//审批时间
                Approver = report.ApproverId,//审批人ID
                AvgPrice = report.AvgPrice,//成交均价
                BasketID = report.BasketId,//篮子ID
                ClientID = report.ClientId,//客户ID
                CreditPositionType = com.galretra.api.impl.Utils.Convert(report.CreditPositionType),//信用交易头寸类型
                CumQty = (long)report.CumQty,//累（成）交数量
                ErrorMessage = report.Text,//错误描述
                HedgeFlag = com.galretra.api.impl.Utils.Convert(report.HedgeFlag),//投机：套利：套保
                HKStockLotType = com.galretra.api.impl.Utils.Convert(report.HkOrderLotType),//港股订单类型
                IsParentOrder = report.IsAlgoParentOrder,//是否算法母单
                IsChildOrder = report.IsAlgoChildOrder,//是否算法子单
                LeavesQty = (long)report.LeavesQty,//未成交数量
                Market = com.galretra.api.impl.Utils.Convert(report.ExDestination),//交易市场
                OpenClose = com.galretra.api.impl.Utils.Convert(report.OpenClose),//开平标志
                OrderID = report.OrderId,//订单ID
                OrderStatus = com.galretra.api.impl.Utils.Convert(report.OrderStatus),//订单状态
                OrderTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.OrderTime),//下单时间
                ParentOrderID = report.ParentOrderId,//母单ID
                Price = report.OrderPrice,//下单价格
                PriceType = com.galretra.api.impl.Utils.Convert(report.OrderType),//价格类型
                Quantity = (long)report.OrderQty,//下单数量
                Side = com.galretra.api.impl.Utils.Convert(report.Side),//头寸方向、交易方向
                Symbol = report.Symbol,//标的代码（包含市场信息）
                TotalTradingAmount = report.TotalTradeAmount,//累（成）交总金额
                TradeUnit = report.Account//交易单元
            };


        }

        /// <summary>
        /// Read-only and set only in the constructor, so it keeps the unconverted source alongside
        /// the mapped report.
        /// </summary>
        public com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReport OrderApprovalLogReport { get; }

    }
}
