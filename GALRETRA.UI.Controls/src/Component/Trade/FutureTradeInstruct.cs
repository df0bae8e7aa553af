/*
 * Places futures orders against an instruction held by InstructOrderModel, for future accounts on
 * CZCE, SHFE, DCE or CFFEX. The constructor subscribes to the model's enable-quantity changes, so
 * the entered quantity is pulled down when the instruction's remaining quantity shrinks.
 * CheckOrder gates an order on the instruction's time window and on its remaining quantity or
 * amount, then defers to the base checks. DoAlgoOrder runs CheckOrder itself before sending a
 * normal order that carries algo parameters, while DoOrder sends a limit order at once; both
 * requests carry the instruction id, OpenClose and HedgeFlag.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GALRETRA.UI.Controls.Component.Trade
{
    /// <summary>
    /// 期货交易
    /// </summary>
    public class FutureTradeInstruct : BaseTradeInstruct
    {
        public FutureTradeInstruct(InstructOrderModel instructOrderModel) : base(instructOrderModel)
        {
            instructOrderModel.OnEnableQtyChanged += new Action<InstructOrderModel, long>(InstructOrderModel_OnEnableQtyChanged);
        }

        /// <summary>
        /// 可用账户类型
        /// </summary>
        public override AccountType[] AccountTypes => new AccountType[] { AccountType.Future };
        /// <summary>
        /// 报单类型
        /// </summary>
        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.UnknownTradingRequestType;

        /// <summary>
        /// 可用市场
        /// </summary>
        public override List<TRXMarket> Markets => new List<TRXMarket>()
        {
            TRXMarket.CZCE,
            TRXMarket.SHFE,
            TRXMarket.DCE,
            TRXMarket.CFFEX
        };

        /// <summary>
        /// 可用买卖方向
        /// </summary>
        public override List<TRXSide> Sides => new List<TRXSide>()
        {
            TRXSide.BUY,
            TRXSide.SELL
        };

        public override string TradeName => "买入/卖出";

        /// <summary>
        /// 检查委托数量
        /// </summary>
        /// <param name="entrustQty">委托数量</param>
        public override void CheckEntrustQty(ref long entrustQty)
        {
            // Clamps the quantity to the instruction's remainder. For example, with EnableQty 200
            // an entered 350 becomes 200. The base rule runs only when no clamping happened, so a
            // clamped value skips it.
            if (InstructOrderModel != null && InstructOrderModel.EnableQty < entrustQty)
            {
                entrustQty = InstructOrderModel.EnableQty;
            }
            else
            {
                base.CheckEntrustQty(ref entrustQty);
            }
        }

        /// <summary>
        /// 检查报单
        /// </summary>
        /// <returns></returns>
        public override bool CheckOrder()
        {
            // Only the time of day is compared, so the dates inside StartTime and EndTime play no
            // part. Example: with a window of 09:30–15:00, a current time of 15:05 falls outside
            // it.
            if (DateTime.Now.TimeOfDay < InstructOrderModel.StartTime.TimeOfDay || DateTime.Now.TimeOfDay > InstructOrderModel.EndTime.TimeOfDay)
            {
                // When EndTime's time of day is 00:00, this condition is false and an order
                // outside the window is still allowed through.
                if (InstructOrderModel.EndTime.TimeOfDay > default(TimeSpan))
                {
                    Toast.Show($"不在指令约定时间[{InstructOrderModel.StartTime.TimeOfDay}]-[{InstructOrderModel.EndTime.TimeOfDay}]范围内");
                    return false;
                }
            }
            // The instruction's QtyType decides which limit applies. By quantity, EnableQty must
            // be at least EntrustQty; by amount, EnableAmount must be at least EntrustAmount.
            // Equal values pass, and any other QtyType goes straight to the base checks.
            switch (InstructOrderModel.QtyType)
            {
                case TRXInstructionQtyType.InstructionQty:
                    if (InstructOrderModel.EnableQty < EntrustQty)
                    {
                        Toast.Show("[指令余量]不足");
                        return false;
                    }
                    break;
                case TRXInstructionQtyType.InstructionAmount:
                    if (InstructOrderModel.EnableAmount < EntrustAmount)
                    {
                        Toast.Show("[指令余额]不足");
                        return false;
                    }
                    break;
            }
            return base.CheckOrder();
        }

        /// <summary>
        /// 算法下单
        /// </summary>
        public override void DoAlgoOrder()
        {
            // Unlike DoOrder, this path validates the order before the dialog can appear.
            if (CheckOrder())
            {
                // Preset algo parameters are used when set; otherwise a new instance is passed
                // for the dialog to fill.
                TRXAlgoParameters algoParameters = AlgoParams ?? new TRXAlgoParameters();
                // The || short-circuits, so preset AlgoParams skip the dialog entirely. Otherwise
                // only a true result from Show sends the order; false or null cancels with no
                // message.
                if (AlgoParams != null || UcAlgorithmOrder.Show(algoParameters, DataCoach.Instance.GetAccount(TradeUnit), new BasketLegTemplate[]
                {
                    new BasketLegTemplate()
                    {
                        Price = EntrustPrice,
                        Quantity = EntrustQty,
                        Symbol = Stock != null ? Stock.Symbol : Symbol,
                        PriceTypeName = PriceType.GetDescription()
                    }
                }) == true)
                {
                    // Always a limit order at EntrustPrice. The symbol comes from Future when one
                    // is selected, otherwise from the typed Symbol, and the algo parameters ride
                    // along on the request.
                    HttpChannel.NormalOrders(new TRXSingleOrderEx()
                    {
                        TradeUnit = TradeUnit,
                        Market = Market.GetValueOrDefault(),
                        PriceType = TRXPriceType.LIMIT,
                        Price = EntrustPrice,
                        Quantity = EntrustQty,
                        Symbol = Future != null ? Future.Symbol : Symbol,
                        Side = SelectedSide,
                        InstructionId = InstructOrderModel.Content.InstructionId,
                        OpenClose = OpenClose,
                        HedgeFlag = HedgeFlag,
                        AlgoParameters = algoParameters
                    });
                    RaiseOrderSuccess(TradeType.Algo);
                }
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        public override void DoOrder()
        {
            // Sends without running CheckOrder, and the limit price type is fixed whatever
            // PriceType the form holds.
            HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx
            {
                TradeUnit = TradeUnit,
                Market = Market.GetValueOrDefault(),
                PriceType = TRXPriceType.LIMIT,
                Price = EntrustPrice,
                Quantity = EntrustQty,
                Symbol = Future != null ? Future.Symbol : Symbol,
                Side = SelectedSide,
                InstructionId = InstructOrderModel.Content.InstructionId,
                OpenClose = OpenClose,
                HedgeFlag = HedgeFlag
            });
            RaiseOrderSuccess(TradeType.Normal);
        }

        /// <summary>
        /// Waits 100 ms on a pool thread, then only ever lowers EntrustQty. With EntrustQty at 500,
        /// a new value of 300 sets it to 300, while 800 leaves it at 500. The assignment happens on
        /// that pool thread, not on the thread that raised the event.
        /// </summary>
        private void InstructOrderModel_OnEnableQtyChanged(InstructOrderModel arg1, long arg2)
        {
            Task.Run(() =>
            {
                Thread.Sleep(100);
                if (arg2 < EntrustQty) EntrustQty = arg2;
            });
        }
    }
}
