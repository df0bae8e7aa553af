/*
 * Places margin (credit) trades for margin accounts on SH_A, SZ_A or SZ_OPTION against an
 * instruction held by InstructOrderModel. The constructor hooks the model's enable-quantity event,
 * so EntrustQty follows the instruction's remaining quantity. CheckOrder gates an order on the
 * instruction's time window and on its remaining quantity or amount, then runs the base checks.
 * DoOrder uses MarginSide to choose between a cash repayment, a security repayment and an ordinary
 * order. DoAlgoOrder always opens the algorithm dialog and, on confirmation, sends an ordinary
 * order with the dialog's parameters.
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
    /// 融资融券交易
    /// </summary>
    public class MarginTradeInstruct : BaseTradeInstruct
    {
        public MarginTradeInstruct(InstructOrderModel instructOrderModel) : base(instructOrderModel)
        {
            instructOrderModel.OnEnableQtyChanged += new Action<InstructOrderModel, long>(InstructOrderModel_OnEnableQtyChanged);
        }

        /// <summary>
        /// 可用账户类型
        /// </summary>
        public override AccountType[] AccountTypes => new AccountType[] { AccountType.Margin };
        /// <summary>
        /// 报单类型
        /// </summary>
        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.UnknownTradingRequestType;

        /// <summary>
        /// 可用市场
        /// </summary>
        public override List<TRXMarket> Markets => new List<TRXMarket>()
        {
            TRXMarket.SH_A,
            TRXMarket.SZ_A,
            TRXMarket.SZ_OPTION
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
            // Caps the quantity at the instruction's remainder. For example, EnableQty 200 and an
            // entered 350 give 200, and in that case the base rule is skipped.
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
            // Compares times of day only. For example, with a window of 09:30–15:00, a current
            // time of 08:00 is outside it.
            if (DateTime.Now.TimeOfDay < InstructOrderModel.StartTime.TimeOfDay || DateTime.Now.TimeOfDay > InstructOrderModel.EndTime.TimeOfDay)
            {
                // An EndTime whose time of day is 00:00 makes this false, which turns the window
                // check off.
                if (InstructOrderModel.EndTime.TimeOfDay > default(TimeSpan))
                {
                    Toast.Show($"不在指令约定时间[{InstructOrderModel.StartTime.TimeOfDay}]-[{InstructOrderModel.EndTime.TimeOfDay}]范围内");
                    return false;
                }
            }
            // By quantity, EnableQty must be at least EntrustQty; by amount, EnableAmount must be
            // at least EntrustAmount. Equal values pass, and any other QtyType goes straight to
            // the base checks.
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
            // A fresh parameter object is created each time for the dialog to fill. This path does
            // not call CheckOrder.
            TRXAlgoParameters algoParameters = new TRXAlgoParameters();
            // Only a true dialog result sends the order; false or null cancels with no message.
            if (UcAlgorithmOrder.Show(algoParameters, DataCoach.Instance.GetAccount(TradeUnit), new BasketLegTemplate[]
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
                // EntrustPrice is sent for LIMIT or BEST_OR_CANCEL, and for any price type on SH_A
                // or SZ_A; otherwise the price is 0. For example, another price type on SZ_OPTION
                // sends 0, while the same type on SH_A sends EntrustPrice. ContractID is filled
                // from the instruction only for the BuyRepay and SellRepay sides.
                HttpChannel.NormalOrders(new TRXSingleOrderEx()
                {
                    TradeUnit = TradeUnit,
                    Market = Market.GetValueOrDefault(),
                    PriceType = PriceType,
                    Price = PriceType == TRXPriceType.LIMIT || PriceType == TRXPriceType.BEST_OR_CANCEL || Market == TRXMarket.SH_A || Market == TRXMarket.SZ_A ? EntrustPrice : 0,
                    Quantity = EntrustQty,
                    Symbol = Stock != null ? Stock.Symbol : Symbol,
                    Side = SelectedSide,
                    InstructionId = InstructOrderModel.Content.InstructionId,
                    AlgoParameters = algoParameters,
                    CreditPositionType = InstructOrderModel.PositionType,
                    ContractID = SelectedSide == TRXSide.BuyRepay || SelectedSide == TRXSide.SellRepay ? InstructOrderModel.Content.ContractId : null
                });
                RaiseOrderSuccess(TradeType.Algo);
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        public override void DoOrder()
        {
            // MarginSide, not SelectedSide, picks the request type. The two repayment branches
            // take ContractID and PositionType from this trade's own fields, while the order
            // branch takes them from the instruction.
            if(MarginSide == GALRETRA.UI.Structs.Side.CashRepay)
            {
                // Cash repayment is by amount: EntrustAmount is sent, with no symbol or quantity.
                HttpChannel.CreditCashRepay(new TRXCreditCashRepayRequest
                {
                    Amount = EntrustAmount,
                    ContractID = ContractID,
                    CreditPositionType = PositionType,
                    TradeUnit = TradeUnit,
                    InstructionID = InstructOrderModel.Content.InstructionId
                });
                RaiseOrderSuccess(TradeType.CashRepay);
            }
            else if(MarginSide == GALRETRA.UI.Structs.Side.StockRepay)
            {
                // When a Stock is chosen, the market comes from its Destination and the symbol
                // from the Stock itself; otherwise both come from the Market and Symbol fields.
                HttpChannel.CreditSecurityRepay(new TRXCreditSecurityRepayRequest
                {
                    StockAccount = StockAccount,
                    ContractID = ContractID,
                    CreditPositionType = PositionType,
                    Market = Stock == null ? Market.GetValueOrDefault() : Stock.Destination.GetValueOrDefault(),
                    Quantity = EntrustQty,
                    Symbol = Stock == null ? Symbol : Stock.Symbol,
                    TradeUnit = TradeUnit,
                    InstructionID = InstructOrderModel.Content.InstructionId
                });
                RaiseOrderSuccess(TradeType.StockRepay);
            }
            else
            {
                // Uses the same price and ContractID rules as the algo path, but sends no algo
                // parameters and runs no CheckOrder.
                HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx
                {
                    TradeUnit = TradeUnit,
                    Market = Market.GetValueOrDefault(),
                    PriceType = PriceType,
                    Price = PriceType == TRXPriceType.LIMIT || PriceType == TRXPriceType.BEST_OR_CANCEL || Market == TRXMarket.SH_A || Market == TRXMarket.SZ_A ? EntrustPrice : 0,
                    Quantity = EntrustQty,
                    Symbol = Stock != null ? Stock.Symbol : Symbol,
                    Side = SelectedSide,
                    InstructionId = InstructOrderModel.Content.InstructionId,
                    CreditPositionType = InstructOrderModel.PositionType,
                    ContractID = SelectedSide == TRXSide.BuyRepay || SelectedSide == TRXSide.SellRepay ? InstructOrderModel.Content.ContractId : null
                });
                RaiseOrderSuccess(TradeType.Normal);
            }
        }

        /// <summary>
        /// After a 100 ms pause on a pool thread, EntrustQty is replaced outright, so it can rise
        /// as well as fall. For example, EntrustQty 100 and a new enable quantity of 400 give 400.
        /// </summary>
        private void InstructOrderModel_OnEnableQtyChanged(InstructOrderModel arg1, long arg2)
        {
            Task.Run(() =>
            {
                Thread.Sleep(100);
                EntrustQty = arg2;
            });
        }
    }
}
