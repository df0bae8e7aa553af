/*
 * An options instruction form built on BaseInstruct. It serves Option accounts on the SH_A, SZ_A
 * and HK markets with the BUY and SELL sides, and it reuses the TradeName string that
 * MarginInstruct uses. CheckOrder requires a hedge flag before running the base checks. DoOrder
 * builds the common instruction fields, takes the symbol from the selected Stock, and adds the
 * covered flag, the open/close value and an OrdType, then sends the order, calls base.DoOrder and
 * shows a toast.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using GALRETRA;
using static com.galretra.api.impl.TRXExtraTradingRequestType;

using static com.galretra.api.TRXMarket;

using static com.galretra.api.TRXSide;

using GALRETRA.UI.Framework.DataStructs;

namespace GALRETRA.UI.Controls
{
    public class OptionInstruct : BaseInstruct
    {
        public override AccountType[] AccountTypes => new[] { AccountType.Option };

        public override TRXExtraTradingRequestType ExtraTradingRequestType
        {
            get
            {
                return TRXExtraTradingRequestType.UnknownTradingRequestType;
            }
        }

        public override List<TRXMarket> Markets =>
            new List<TRXMarket>
            {
                TRXMarket.SH_A,
                TRXMarket.SZ_A,
                TRXMarket.HK,
            };

        public override List<TRXSide> Sides =>
            new List<TRXSide>
            {
                TRXSide.BUY,
                TRXSide.SELL,
            };

        public override string TradeName => "现货指令";

        /// <summary>
        /// When no hedge flag is chosen, a toast is shown and the base checks are skipped.
        /// </summary>
        public override bool CheckOrder()
        {
            if (HedgeFlag == TRXHedgeFlag.Unknown)
            {
                Toast.Show("[投保]不能空");
                return false;
            }


            if (!base.CheckOrder())
            {
                return false;
            }

            return true;
        }

        public override void DoOrder()
        {
            // PriceType is filled from InstructionPriceType, while OrdType takes the form's
            // PriceType, so the order carries two separate price settings. IsCovered and OpenClose
            // are copied straight from the form.
            var yh = new TRXInstructionOrder
            {
                DispatcherId = Dispatcher?.UserID ?? 0,
                EndTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds),
                InstructionAmount = EntrustAmount,
                InstructionPrice = EntrustPrice,
                InstructionQty = EntrustQty,
                Market = Stock == null ? (Market ?? TRXMarket.Unknown_Destination) : Stock.Destination ?? TRXMarket.Unknown_Destination,
                PriceType = InstructionPriceType,
                QtyType = InstructionQtyType,
                Side = SelectedSide,
                StartTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds),
                Symbol = Stock == null ? Symbol : Stock.Symbol,
                Text = Description,
                TraderId = Trade?.UserID ?? 0,
                TradeUnit = Product.Item2.AccountID,
                IsCovered = IsCovered,
                OpenClose = OpenClose,
                OrdType = PriceType,

            };

            // The order is sent before base.DoOrder runs.
            HttpChannel.PlaceInstructioneOrder(yh);
            base.DoOrder();
            Toast.Show("指令已发出");
        }
    }
}
