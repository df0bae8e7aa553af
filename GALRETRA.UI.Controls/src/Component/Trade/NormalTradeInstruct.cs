/*
 * Buy and sell against an instruction held in InstructOrderModel, for stock accounts on SH_A and
 * SZ_A. The entered quantity is capped at the instruction's remaining quantity. CheckOrder adds a
 * time-window check and a remaining quantity or amount check after the base checks. Both order
 * paths tag the request with the instruction ID, and DoAlgoOrder runs CheckOrder itself while
 * DoOrder does not.
 */
using System;
using System.Collections.Generic;
using GALRETRA.UI.Structs;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.Component.Trade
{
    public class NormalTradeInstruct : BaseTradeInstruct
    {
        public NormalTradeInstruct(InstructOrderModel instructOrderModel) : base(instructOrderModel)
        {
            instructOrderModel.OnEnableQtyChanged += InstructOrderModel_OnEnableQtyChanged;
        }

        public override AccountType[] AccountTypes => new AccountType[] { GALRETRA.UI.Structs.AccountType.Stock };

        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.UnknownTradingRequestType;

        public override List<TRXMarket> Markets
        {
            get
            {
                return new List<TRXMarket>() { TRXMarket.SH_A, TRXMarket.SZ_A };
            }
        }

        public override List<TRXSide> Sides
        {
            get
            {
                return new List<TRXSide>() { TRXSide.BUY, TRXSide.SELL };
            }
        }

        public override string TradeName => "买入/卖出";

        /// <summary>
        /// If EnableQty is 300 and 500 is entered, the value becomes 300 and the base check is
        /// skipped. Within the limit, or without a model, only the base check applies.
        /// </summary>
        public override void CheckEntrustQty(ref long entrustQty)
        {
            if (this.InstructOrderModel != null && this.InstructOrderModel.EnableQty < entrustQty)
            {
                entrustQty = this.InstructOrderModel.EnableQty;
                return;
            }

            base.CheckEntrustQty(ref entrustQty);
        }

        public override bool CheckOrder()
        {
            // The instruction checks run only after the base checks pass.
            var isPass = base.CheckOrder();
            if (isPass)
            {
                // Only the time of day is compared. With a window of 09:30 to 11:30, an order at
                // 13:00 falls outside it.
                if (DateTime.Now.TimeOfDay < this.InstructOrderModel.StartTime.TimeOfDay
                    || DateTime.Now.TimeOfDay > this.InstructOrderModel.EndTime.TimeOfDay)
                {
                    // An end time of exactly 00:00:00 turns the window check off.
                    if (this.InstructOrderModel.EndTime.TimeOfDay > new TimeSpan())
                    {
                        Toast.Show($"不在指令约定时间[{this.InstructOrderModel.StartTime.TimeOfDay}]-[{this.InstructOrderModel.EndTime.TimeOfDay}]范围内");
                        return false;
                    }
                }

                // Quantity-type instructions compare the remaining quantity with EntrustQty, and
                // amount-type instructions compare the remaining amount with EntrustAmount. Any
                // other type is not checked here.
                switch (this.InstructOrderModel.QtyType)
                {
                    case TRXInstructionQtyType.InstructionQty:
                        if (this.InstructOrderModel.EnableQty < this.EntrustQty)
                        {
                            Toast.Show("[指令余量]不足");
                            return false;
                        }
                        break;
                    case TRXInstructionQtyType.InstructionAmount:
                        if (this.InstructOrderModel.EnableAmount < this.EntrustAmount)
                        {
                            Toast.Show("[指令余额]不足");
                            return false;
                        }
                        break;
                }
            }

            return isPass;
        }

        public override void DoAlgoOrder()
        {
            if (CheckOrder())
            {
                // Preset algo parameters are used when set; otherwise a new instance is passed
                // for the dialog to fill.
                var algoPara = AlgoParams ?? new TRXAlgoParameters();

                // The OR short-circuits: with preset parameters the dialog is skipped and the
                // order goes straight out. Otherwise the dialog gets one leg built from the entry,
                // and a null result counts as cancel.
                if (AlgoParams != null || UcAlgorithmOrder.Show(algoPara, DataCoach.Instance.GetAccount(TradeUnit), new[]
                {
                    new BasketLegTemplate()
                    {
                        Price = EntrustPrice,
                        Quantity = EntrustQty,
                        Symbol = Stock != null ? Stock.Symbol : Symbol,
                        PriceTypeName = PriceType.GetDescription()
                    }
                }).GetValueOrDefault(false))
                {
                    // This path sends through NormalOrders, while DoOrder sends through
                    // PlaceExtraOrder.
                    HttpChannel.NormalOrders(new TRXSingleOrderEx
                    {
                        TradeUnit = TradeUnit,
                        Market = Market.GetValueOrDefault(),
                        PriceType = PriceType,
                        Price = PriceType == TRXPriceType.LIMIT || PriceType == TRXPriceType.BEST5_OR_CANCEL || PriceType == TRXPriceType.FAR_BEST ? EntrustPrice : 0,
                        Quantity = EntrustQty,
                        Symbol = Stock != null ? Stock.Symbol : Symbol,
                        Side = SelectedSide,
                        InstructionId = InstructOrderModel.Content.InstructionId,
                        AlgoParameters = algoPara
                    });

                    // Success is raised only after the order has been sent; a failed check or a
                    // cancelled dialog raises nothing.
                    RaiseOrderSuccess(TradeType.Algo);
                }
            }
        }

        public override void DoOrder()
        {
            // As on the algo path, the entered price is sent only for limit, five-level and rival
            // price types.
            var request = new TRXSingleOrderEx
            {
                TradeUnit = TradeUnit,
                Market = Market.GetValueOrDefault(),
                PriceType = PriceType,
                Price = (PriceType == TRXPriceType.LIMIT || PriceType == TRXPriceType.BEST5_OR_CANCEL || PriceType == TRXPriceType.FAR_BEST) ? EntrustPrice : 0,
                Quantity = EntrustQty,
                Symbol = Stock != null ? Stock.Symbol : Symbol,
                Side = SelectedSide,
                InstructionId = InstructOrderModel.Content.InstructionId,
                AlgoParameters = InstructOrderModel.IsAglo && AlgoParams != null ? InstructOrderModel.IsAglo ? AlgoParams : null : null
            };

            HttpChannel.PlaceExtraOrder(request);

            RaiseOrderSuccess(TradeType.Normal);
        }

        private void InstructOrderModel_OnEnableQtyChanged(InstructOrderModel arg1, long arg2)
        {
        }
    }
}
