/*
 * Places option orders for option accounts on SH_A, SZ_A or SZ_OPTION against an instruction held
 * by InstructOrderModel. The constructor hooks the model's enable-quantity event, so EntrustQty is
 * reset to each new remaining quantity. CheckOrder gates an order on the instruction's time window
 * and on its remaining quantity or amount before the base checks. DoAlgoOrder opens the algorithm
 * dialog and sends a normal order with its parameters when confirmed, while DoOrder sends the
 * order directly. Both paths carry OpenClose, IsCovered and the instruction id.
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
    /// 期权交易
    /// </summary>
    public class OptionTradeInstruct : BaseTradeInstruct
    {
        public OptionTradeInstruct(InstructOrderModel instructOrderModel) : base(instructOrderModel)
        {
            instructOrderModel.OnEnableQtyChanged += new Action<InstructOrderModel, long>(InstructOrderModel_OnEnableQtyChanged);
        }
        /// <summary>
        /// 可用账户类型
        /// </summary>
        public override AccountType[] AccountTypes => new AccountType[] { AccountType.Option };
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
            // entered 350 give 200, and that case skips the base rule.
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
            // Only times of day are compared. For example, with a window of 09:30–15:00, a current
            // time of 15:05 is outside it.
            if (DateTime.Now.TimeOfDay < InstructOrderModel.StartTime.TimeOfDay || DateTime.Now.TimeOfDay > InstructOrderModel.EndTime.TimeOfDay)
            {
                // An EndTime at 00:00 makes this false, so the window is not enforced.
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
            // A new parameter object is filled by the dialog on every call. CheckOrder is not
            // called on this path.
            TRXAlgoParameters algoParameters = new TRXAlgoParameters();
            // Only a true result sends the order; false or null ends the call with nothing sent.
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
                // EntrustPrice is sent only for LIMIT or BEST_OR_CANCEL; every other price type
                // sends 0 whatever the market. For example, a non-limit type on SH_A still sends
                // 0.
                HttpChannel.NormalOrders(new TRXSingleOrderEx()
                {
                    TradeUnit = TradeUnit,
                    Market = Market.GetValueOrDefault(),
                    PriceType = PriceType,
                    Price = PriceType == TRXPriceType.LIMIT || PriceType == TRXPriceType.BEST_OR_CANCEL ? EntrustPrice : 0,
                    Quantity = EntrustQty,
                    Symbol = Stock != null ? Stock.Symbol : Symbol,
                    Side = SelectedSide,
                    InstructionId = InstructOrderModel.Content.InstructionId,
                    OpenClose = OpenClose,
                    IsCovered = IsCovered,
                    AlgoParameters = algoParameters
                });
                RaiseOrderSuccess(TradeType.Algo);
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        public override void DoOrder()
        {
            // Uses the same price rule as the algo path, with no algo parameters, and is sent
            // without running CheckOrder.
            HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx
            {
                TradeUnit = TradeUnit,
                Market = Market.GetValueOrDefault(),
                PriceType = PriceType,
                Price = PriceType == TRXPriceType.LIMIT || PriceType == TRXPriceType.BEST_OR_CANCEL ? EntrustPrice : 0,
                Quantity = EntrustQty,
                Symbol = Stock != null ? Stock.Symbol : Symbol,
                Side = SelectedSide,
                InstructionId = InstructOrderModel.Content.InstructionId,
                OpenClose = OpenClose,
                IsCovered = IsCovered
            });
            RaiseOrderSuccess(TradeType.Normal);
        }

        /// <summary>
        /// After 100 ms on a pool thread, EntrustQty is set to the new enable quantity whether that
        /// value is higher or lower.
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
