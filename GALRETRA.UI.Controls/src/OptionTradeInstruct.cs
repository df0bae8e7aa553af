/*
 * Places option orders against an existing instruction on the four markets listed in Markets,
 * offering only buy and sell. Quantities entered are capped at the instruction's remaining
 * quantity. CheckOrder adds the instruction's inclusive time-of-day window and a
 * remaining-quantity or remaining-amount test to the base checks. Algorithmic orders go through
 * the algorithm dialog and NormalOrders, and plain orders go through PlaceExtraOrder; both carry
 * the instruction id and end with RaiseOrderSuccess. A background task copies each new remaining
 * quantity from the instruction into EntrustQty.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Model;
using GALRETRA.UI.Model.Trade;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 期权交易指令
    /// </summary>
    public class OptionTradeInstruct : BaseTradeInstruct
    {
        public OptionTradeInstruct(InstructOrderModel instructOrderModel) : base(instructOrderModel)
        {
            // The handler keeps EntrustQty following the instruction's remaining quantity,
            // replacing any value the user typed.
            instructOrderModel.OnEnableQtyChanged += InstructOrderModel_OnEnableQtyChanged;
        }

        public override GALRETRA.UI.Structs.AccountType[] AccountTypes
        {
            get
            {
                // Only the option account type is offered, as a new array on each read.
                return new GALRETRA.UI.Structs.AccountType[] { AccountType.OptionAccount };
            }
        }

        public override TRXExtraTradingRequestType ExtraTradingRequestType
        {
            get
            {
                return TRXExtraTradingRequestType.OrderList;
            }
        }

        public override List<TRXMarket> Markets
        {
            get
            {
                // A new list is created per read, so caller edits do not persist.
                return new List<TRXMarket>() { TRXMarket.TRXMarket_SSE
                , TRXMarket.TRXMarket_SZSE
                , TRXMarket.TRXMarket_CFFEX_CS
                , TRXMarket.TRXMarket_CFFEX_OP};
            }
        }

        public override List<TRXSide> Sides
        {
            get
            {
                return new List<TRXSide>() { TRXSide.TRXSide_Buy, TRXSide.TRXSide_Sell };
            }
        }

        public override string TradeName
        {
            get
            {
                return "买入/卖出";
            }
        }

        public override void CheckEntrustQty(ref long entrustQty)
        {
            if (InstructOrderModel != null)
            {
                // A request above the remaining quantity is clamped and the base rules are
                // skipped. For example, EnableQty 10 with 25 requested leaves entrustQty at 10.
                if (InstructOrderModel.EnableQty < entrustQty)
                {
                    entrustQty = InstructOrderModel.EnableQty;
                    return;
                }
            }
            // This is reached when there is no model or the request is within the remaining
            // quantity.
            base.CheckEntrustQty(ref entrustQty);
        }

        public override bool CheckOrder()
        {
            var result = base.CheckOrder();
            if (result)
            {
                var currentTime = DateTime.Now;
                // The comparison uses time of day only, with inclusive ends. At 09:29:59 a
                // 09:30–15:00 instruction is rejected with a toast, and at 09:30:00 it passes.
                if (currentTime.TimeOfDay < InstructOrderModel.StartTime.TimeOfDay || currentTime.TimeOfDay > InstructOrderModel.EndTime.TimeOfDay)
                {
                    CSS.Toast.Show(string.Format("不在指令约定时间[{0}]-[{1}]范围内", InstructOrderModel.StartTime.TimeOfDay, InstructOrderModel.EndTime.TimeOfDay));
                    return false;
                }
                // Quantity-type instructions compare EnableQty with EntrustQty and amount-type
                // ones compare EnableAmount with EntrustAmount, with equality passing. Other types
                // are not checked here.
                switch (InstructOrderModel.QtyType)
                {
                    case TRXInstructionQtyType.TRXInstructionQtyType_Quantity:
                        if (InstructOrderModel.EnableQty < EntrustQty)
                        {
                            CSS.Toast.Show("[指令余量]不足");
                            result = false;
                        }
                        break;
                    case TRXInstructionQtyType.TRXInstructionQtyType_Amount:
                        if (InstructOrderModel.EnableAmount < EntrustAmount)
                        {
                            CSS.Toast.Show("[指令余额]不足");
                            result = false;
                        }
                        break;
                }
            }
            return result;
        }

        public override void DoAlgoOrder()
        {
            if (CheckOrder())
            {
                TRXAlgoParameters aop = new TRXAlgoParameters();
                // The dialog's nullable result counts as confirmed only when it is true. The aop
                // instance given to the dialog is the one attached to the order.
                if (UcAlgorithmOrder.Show(aop, new Framework.BasketLegTemplate[] { new Framework.BasketLegTemplate() { Price = EntrustPrice, Quantity = EntrustQty, Symbol = (Stock != null ? Stock.Symbol : Symbol), PriceTypeName = PriceType.GetDescription() } }).GetValueOrDefault())
                {
                    // Price is 0 unless the price type is limit, BestINPrice or BestFivePrice, and
                    // a null Market is sent as the enum's default value.
                    Net.HttpChannel.NormalOrders(new TRXSingleOrderEx()
                    {
                        TradeUnit = TradeUnit,
                        Market = Market.GetValueOrDefault(),
                        PriceType = PriceType,
                        Price = (PriceType == TRXPriceType.TRXPriceType_LimitOrder || PriceType == TRXPriceType.TRXPriceType_BestINPrice || PriceType == TRXPriceType.TRXPriceType_BestFivePrice) ? EntrustPrice : 0,
                        Quantity = EntrustQty,
                        Symbol = Stock != null ? Stock.Symbol : Symbol,
                        Side = SelectedSide,
                        InstructionId = InstructOrderModel.Content.InstructionId,
                        OpenClose = OpenClose,
                        IsCovered = IsCovered,
                        AlgoParameters = aop
                    });
                    // This fires only after NormalOrders returns without throwing.
                    RaiseOrderSuccess(TradeType.Algo);
                }
            }
        }

        /// <summary>
        /// Does not call CheckOrder, so callers must validate first. This request carries OpenClose
        /// and IsCovered, as does the algorithmic order.
        /// </summary>
        public override void DoOrder()
        {
            // Symbol prefers the selected Stock's symbol, and the same three-type price rule as
            // the algorithmic order decides whether EntrustPrice or 0 is sent.
            Net.HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx()
            {
                TradeUnit = TradeUnit,
                Market = Market.GetValueOrDefault(),
                PriceType = PriceType,
                Price = (PriceType == TRXPriceType.TRXPriceType_LimitOrder || PriceType == TRXPriceType.TRXPriceType_BestINPrice || PriceType == TRXPriceType.TRXPriceType_BestFivePrice) ? EntrustPrice : 0,
                Quantity = EntrustQty,
                Symbol = Stock != null ? Stock.Symbol : Symbol,
                Side = SelectedSide,
                InstructionId = InstructOrderModel.Content.InstructionId,
                OpenClose = OpenClose,
                IsCovered = IsCovered
            });
            // This fires after PlaceExtraOrder returns normally. An exception from the call skips
            // it.
            RaiseOrderSuccess(TradeType.Normal);
        }

        private void InstructOrderModel_OnEnableQtyChanged(InstructOrderModel arg1, long arg2)
        {
            // After a 100 ms sleep on a thread-pool thread, arg2 becomes EntrustQty, so the
            // assignment happens off the event's thread. arg1 is unused.
            Task.Run(() =>
            {
                System.Threading.Thread.Sleep(100);
                EntrustQty = arg2;
            });
        }
    }
}
