/*
 * Places margin-account orders against an existing instruction on the four markets listed in
 * Markets. Entered quantities are capped at the instruction's remaining quantity. CheckOrder
 * enforces the instruction's daily time window and its remaining quantity or amount, and
 * OnEnableQtyChanged refreshes EntrustQty on a background task. Both order paths build a
 * TRXSingleOrderEx that carries the instruction's PositionType and, for the four repay sides, its
 * ContractId. DoOrder then routes by MarginSide: cash and security repayments go to their own
 * requests and everything else goes to PlaceExtraOrder, while DoAlgoOrder sends through
 * NormalOrders after CheckOrder and the algorithm dialog.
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
    /// 两融交易指令
    /// </summary>
    public class MarginTradeInstruct : BaseTradeInstruct
    {
        public MarginTradeInstruct(InstructOrderModel instructOrderModel) : base(instructOrderModel)
        {
            // From here on, each remaining-quantity change raised by the model replaces the
            // quantity the user entered.
            instructOrderModel.OnEnableQtyChanged += InstructOrderModel_OnEnableQtyChanged;
        }

        public override GALRETRA.UI.Structs.AccountType[] AccountTypes
        {
            get
            {
                // Only the credit stock account type is offered, in a new array on each read.
                return new GALRETRA.UI.Structs.AccountType[] { AccountType.CreditStockAccount };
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
                // A new list is built on each read, so callers may change it without affecting
                // later reads.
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
                // If the request exceeds the instruction's remaining quantity, it is clamped and
                // the base check is skipped. For example, EnableQty 200 with 1000 requested yields
                // 200.
                if (InstructOrderModel.EnableQty < entrustQty)
                {
                    entrustQty = InstructOrderModel.EnableQty;
                    return;
                }
            }
            // The base rules apply only when the model is null or the request already fits.
            base.CheckEntrustQty(ref entrustQty);
        }

        public override bool CheckOrder()
        {
            var result = base.CheckOrder();
            if (result)
            {
                var currentTime = DateTime.Now;
                // Both ends of the window are inclusive and dates are ignored. At 14:59:59 with a
                // 09:30–15:00 window the order passes, and at 15:00:01 it fails with a toast.
                if (currentTime.TimeOfDay < InstructOrderModel.StartTime.TimeOfDay || currentTime.TimeOfDay > InstructOrderModel.EndTime.TimeOfDay)
                {
                    CSS.Toast.Show(string.Format("不在指令约定时间[{0}]-[{1}]范围内", InstructOrderModel.StartTime.TimeOfDay, InstructOrderModel.EndTime.TimeOfDay));
                    return false;
                }
                // The balance compared depends on how the instruction is sized, and equality
                // passes. A QtyType other than these two adds no balance check.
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
                // If the dialog returns null or false, no order is sent and RaiseOrderSuccess is
                // not called.
                if (UcAlgorithmOrder.Show(aop, new Framework.BasketLegTemplate[] { new Framework.BasketLegTemplate() { Price = EntrustPrice, Quantity = EntrustQty, Symbol = (Stock != null ? Stock.Symbol : Symbol), PriceTypeName = PriceType.GetDescription() } }).GetValueOrDefault())
                {
                    // Unlike the futures and option orders, this one sets no OpenClose, HedgeFlag
                    // or IsCovered and carries CreditPositionType instead. Price is 0 unless the
                    // type is limit, BestINPrice or BestFivePrice.
                    var order = new TRXSingleOrderEx()
                    {
                        TradeUnit = TradeUnit,
                        Market = Market.GetValueOrDefault(),
                        PriceType = PriceType,
                        Price = (PriceType == TRXPriceType.TRXPriceType_LimitOrder || PriceType == TRXPriceType.TRXPriceType_BestINPrice || PriceType == TRXPriceType.TRXPriceType_BestFivePrice) ? EntrustPrice : 0,
                        Quantity = EntrustQty,
                        Symbol = Stock != null ? Stock.Symbol : Symbol,
                        Side = SelectedSide,
                        InstructionId = InstructOrderModel.Content.InstructionId,
                        AlgoParameters = aop,
                        CreditPositionType = InstructOrderModel.PositionType
                    };
                    // The instruction's contract id is attached only for these four repay sides.
                    // Every other side leaves ContractID unset.
                    switch (SelectedSide)
                    {
                        case TRXSide.TRXSide_Repay:
                        case TRXSide.TRXSide_MarketRepay:
                        case TRXSide.TRXSide_CashRepay:
                        case TRXSide.TRXSide_CollateralRepay:
                            order.ContractID = InstructOrderModel.Content.ContractId;
                            break;
                    }
                    Net.HttpChannel.NormalOrders(order);
                    RaiseOrderSuccess(TradeType.Algo);
                }
            }
        }

        public override void DoOrder()
        {
            // The order is built before routing, so its TradeUnit is also reused by the two
            // repayment requests below, which otherwise ignore it.
            var order = new TRXSingleOrderEx()
            {
                TradeUnit = TradeUnit,
                Market = Market.GetValueOrDefault(),
                PriceType = PriceType,
                Price = (PriceType == TRXPriceType.TRXPriceType_LimitOrder || PriceType == TRXPriceType.TRXPriceType_BestINPrice || PriceType == TRXPriceType.TRXPriceType_BestFivePrice) ? EntrustPrice : 0,
                Quantity = EntrustQty,
                Symbol = Stock != null ? Stock.Symbol : Symbol,
                Side = SelectedSide,
                InstructionId = InstructOrderModel.Content.InstructionId,
                CreditPositionType= InstructOrderModel.PositionType
            };
            // This is the same repay-side rule as in DoAlgoOrder. It matters only when the order
            // reaches PlaceExtraOrder.
            switch (SelectedSide)
            {
                case TRXSide.TRXSide_Repay:
                case TRXSide.TRXSide_MarketRepay:
                case TRXSide.TRXSide_CashRepay:
                case TRXSide.TRXSide_CollateralRepay:
                    order.ContractID = InstructOrderModel.Content.ContractId;
                    break;
            }
            // MarginSide, not SelectedSide, chooses the request type, and nothing in DoOrder calls
            // CheckOrder first.
            if (MarginSide == Structs.Side.CreditCashRepay)
            {
                // Cash repayment sends EntrustAmount rather than a quantity. Its contract code
                // comes from FinancingLiability and is null when none is set, and
                // CreditPositionType comes from this object's PositionType, not from the
                // instruction.
                Net.HttpChannel.CreditCashRepay(new TRXCreditCashRepayRequest()
                {
                    Amount = EntrustAmount,
                    ContractID = FinancingLiability?.TRXUIFinancingLiability.ContractCode,
                    CreditPositionType = PositionType,
                    TradeUnit = order.TradeUnit
                });
            }
            else if (MarginSide == Structs.Side.CreditSecurityRepay)
            {
                // When a Stock is selected, its Symbol and Destination market are used; otherwise
                // the typed Symbol and Market are used, with a null Market becoming the enum
                // default. The contract code is null when SecurityLiability is null.
                Net.HttpChannel.CreditSecurityRepay(new TRXCreditSecurityRepayRequest()
                {
                    StockAccount = StockAccount,
                    ContractID = SecurityLiability?.TRXUISecurityLiability.ContractCode,
                    CreditPositionType = PositionType,
                    Market = Stock == null ? Market.GetValueOrDefault() : Stock.Destination.GetValueOrDefault(),
                    Quantity = EntrustQty,
                    Symbol = Stock == null ? Symbol : Stock.Symbol,
                    TradeUnit = order.TradeUnit
                });
            }
            else
            {
                // Any MarginSide other than the two repayment kinds is sent as the order built
                // above.
                Net.HttpChannel.PlaceExtraOrder(order);
            }
            // This runs after whichever of the three requests was sent, provided that call did not
            // throw.
            RaiseOrderSuccess(TradeType.Normal);
        }

        private void InstructOrderModel_OnEnableQtyChanged(InstructOrderModel arg1, long arg2)
        {
            // The update runs on a thread-pool thread after a 100 ms sleep, so EntrustQty changes
            // off the raising thread and slightly after the event. arg1 is ignored.
            Task.Run(() =>
            {
                System.Threading.Thread.Sleep(100);
                EntrustQty = arg2;
            });
        }
    }
}
