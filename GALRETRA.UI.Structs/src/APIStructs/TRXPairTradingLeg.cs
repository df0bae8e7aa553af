/*
 * Holds one pair-trading leg in UI form and converts it to and from the wire PairTradingLeg. The
 * constructor reads a wire leg and Convert writes a fresh one. Side, OpenClose and HedgeFlag pass
 * through Utils.Convert both ways, OrderType is cast by value, and IsPassiveOrder becomes the
 * PairLegOrderType enum. The wire's Account is TradeUnit here. Destination and SecurityType use
 * the wire types directly, so they need no mapping.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using System;

namespace GALRETRA.UI.Structs.APIStructs
{
    using ExDestination = com.cytatix.jalratra.common.netcomm.proto.ExDestination;
    using SecurityType = com.cytatix.jalratra.common.netcomm.proto.SecurityType;

    public class TRXPairTradingLeg
    {
        /// <summary>
        /// Leaves every field at its default; TRXPairTradingStrategyParameters sets StrategyId and
        /// PairLegOrderType on legs built this way.
        /// </summary>
        public TRXPairTradingLeg()
        {
            
        }
        /// <summary>
        /// leg must not be null, since every field is read from it without a check.
        /// </summary>
        public TRXPairTradingLeg(PairTradingLeg leg)
        {
            TradeUnit = leg.Account;
            StrategyId = leg.StrategyId;
            Symbol = leg.Symbol;
            Destination = leg.Destination;
            SecurityType = leg.SecurityType;
            Side = Utils.Convert(leg.Side);
            OpenClose = Utils.Convert(leg.OpenClose);
            Qty = leg.Qty;
            OrderBookMinQty = leg.OrderBookMinQty;
            HedgeFlag = Utils.Convert(leg.HedgeFlag);
            OrderType = (TRXPairTradingOrdType)leg.OrderType;
            PriceShiftTicks = leg.PriceShiftTicks;
            PriceDepth = leg.PriceDepth;
            // true becomes Passive and false becomes Active.
            PairLegOrderType = leg.IsPassiveOrder ? TRXPairLegOrderType.Passive : TRXPairLegOrderType.Active;
            BuyAtFloorPrice = leg.BuyAtFloorPrice;
            SellAtCapPrice = leg.SellAtCapPrice;
            MaxRejectedCount = leg.MaxRejectedCount;
            MaxCanceledCount = leg.MaxCanceledCount;
            MaxTradedQty = leg.MaxTradedQty;
        }
        public int TradeUnit { get; set; }//账号

        public long StrategyId { get; set; }//策略ID

        public string Symbol { get; set; }//证券代码

        public ExDestination Destination { get; set; }//交易所

        public SecurityType SecurityType { get; set; }//证券类型

        public TRXSide Side { get; set; }//交易买卖方向

        public TRXOpenClose OpenClose { get; set; }//开平方向

        public int Qty { get; set; }//下单数量

        public int OrderBookMinQty { get; set; }//委托最小成交数量

        public TRXHedgeFlag HedgeFlag { get; set; }//投保标志

        public TRXPairTradingOrdType OrderType { get; set; }//委托类型

        public int PriceShiftTicks { get; set; }//价位上移的刻度数，本Tick

        public int PriceDepth { get; set; }//价位深度，X档价

        /// <summary>
        /// Has no wire field of its own; on the wire it is the IsPassiveOrder flag.
        /// </summary>
        public TRXPairLegOrderType PairLegOrderType { get; set; }

        public bool BuyAtFloorPrice { get; set; }//是否在跌停价委买

        public bool SellAtCapPrice { get; set; }//是否在涨停价委卖

        public int MaxRejectedCount { get; set; }//最大废单次数，达到最大次数后，当前腿立即切换为主腿

        public int MaxCanceledCount { get; set; }//最大撤单次数

        public int MaxTradedQty { get; set; }//最大累计成交数量

        /// <summary>
        /// Each call builds a new wire object. IsPassiveOrder is true only for Passive, so any
        /// other PairLegOrderType, Active included, sends false; a wire leg with IsPassiveOrder
        /// true comes back as Passive and converts back to true.
        /// </summary>
        public PairTradingLeg Convert()
        {
            return new PairTradingLeg
            {
                Account = TradeUnit,
                BuyAtFloorPrice = BuyAtFloorPrice,
                Destination = Destination,
                HedgeFlag = Utils.Convert(HedgeFlag),
                IsPassiveOrder = PairLegOrderType == TRXPairLegOrderType.Passive,
                MaxCanceledCount = MaxCanceledCount,
                MaxRejectedCount = MaxRejectedCount,
                MaxTradedQty = MaxTradedQty,
                OpenClose = Utils.Convert(OpenClose),
                OrderBookMinQty = OrderBookMinQty,
                OrderType = (PairTradingOrdType)OrderType,
                PriceDepth = PriceDepth,
                PriceShiftTicks = PriceShiftTicks,
                Qty = Qty,
                SecurityType = SecurityType,
                SellAtCapPrice = SellAtCapPrice,
                Side = Utils.Convert(Side),
                StrategyId = StrategyId,
                Symbol = Symbol
            };
        }
    }
}
