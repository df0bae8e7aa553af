/*
 * A futures instruction form built on BaseInstruct. It limits choices to Future accounts, the SHFE
 * and DCE markets and the BUY and SELL sides, and removes Unknown from the hedge-flag choices.
 * CheckOrder requires an open/close value and a hedge flag before running the base checks. DoOrder
 * and DoAlgoOrder turn the inherited form state into a TRXInstructionOrder, send it through
 * HttpChannel, then call base.DoOrder and show a toast. The algorithmic path sends only after the
 * algorithm dialog is confirmed, and it attaches the parameters filled in by that dialog.
 */
using System.Collections.Generic;
using System.Linq;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

using static com.galretra.api.TRXSide;
using static com.galretra.api.TRXMarket;

using GALRETRA;
using GALRETRA.UI.Utility;

using GALRETRA.UI.Framework.DataStructs;

using static com.galretra.api.impl.TRXExtraTradingRequestType;

namespace GALRETRA.UI.Controls
{
    public class FutureInstruct : BaseInstruct
    {
        public FutureInstruct()
        {
            // Unknown is filtered out of the values from LinqExtend.Enums, so the placeholder that
            // CheckOrder rejects is never offered as a choice.
            HedgeFlags=LinqExtend.Enums<TRXHedgeFlag>(this).Where(i => i != TRXHedgeFlag.Unknown).ToList();
        }

        /// <summary>
        /// Only Future accounts are served by this form.
        /// </summary>
        public override AccountType[] AccountTypes => new[] { AccountType.Future };

        public override TRXExtraTradingRequestType ExtraTradingRequestType
        {
            get
            {
                // Futures instructions carry no extra trading request type.
                return TRXExtraTradingRequestType.UnknownTradingRequestType;
            }
        }

        public override List<TRXMarket> Markets =>
            new List<TRXMarket>
            {
                TRXMarket.SHFE,
                TRXMarket.DCE,
            };

        public override List<TRXSide> Sides =>
            new List<TRXSide>
            {
                TRXSide.BUY,
                TRXSide.SELL,
            };

        public override string TradeName => "期货指令";

        /// <summary>
        /// The futures checks run first, and the first one that fails shows a toast and returns
        /// false. The base checks run only when both fields are set.
        /// </summary>
        public override bool CheckOrder()
        {
            if (OpenClose == TRXOpenClose.UNKNOWN)
            {
                Toast.Show("[开平]不能空");
                return false;
            }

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
            // Start and end times join today's date with the time of day held in StartTime and
            // EndTime; for example, an EndTime of 14:30:00 becomes today at 14:30:00. A missing
            // Dispatcher or Trade gives an id of 0. Market comes from the selected Stock's
            // Destination if a Stock is set, otherwise from Market, and falls back to
            // Unknown_Destination. Symbol prefers the selected Future over the typed Symbol.
            var yh = new TRXInstructionOrder
            {
                DispatcherId = Dispatcher?.UserID ?? 0,
                EndTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day,EndTime.Hours, EndTime.Minutes, EndTime.Seconds),
                InstructionAmount = EntrustAmount,
                InstructionPrice = EntrustPrice,
                InstructionQty = EntrustQty,
                Market = Stock == null ? (Market ?? TRXMarket.Unknown_Destination) : Stock.Destination ?? TRXMarket.Unknown_Destination,
                PriceType = InstructionPriceType,
                QtyType = InstructionQtyType,
                Side = SelectedSide,
                StartTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds),
                Symbol = Future == null ? Symbol : Future.Symbol,
                Text = Description,
                TraderId = Trade?.UserID ?? 0,
                TradeUnit = Product.Item2.AccountID,
                OpenClose = OpenClose,
                HedgeFlag = HedgeFlag,
            };

            // The order is sent before base.DoOrder runs, and the toast appears last.
            HttpChannel.PlaceInstructioneOrder(yh);
            base.DoOrder();
            Toast.Show("指令已发出");
        }

        /// <summary>
        /// The parameters object is filled by the dialog. The order is built and sent only when
        /// Show returns true; any other result sends nothing.
        /// </summary>
        public override void DoAlgoOrder()
        {
            var parameters = new TRXAlgoParameters();
            if (UcAlgorithmOrder.Show(parameters, Product?.Item2) == true)
            {
                // The fields match DoOrder except for the added AlgoParameters.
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
                    Symbol = Future == null ? Symbol : Future.Symbol,
                    Text = Description,
                    TraderId = Trade?.UserID ?? 0,
                    TradeUnit = Product.Item2.AccountID,
                    OpenClose = OpenClose,
                    HedgeFlag = HedgeFlag,
                    AlgoParameters = parameters,
                };

                HttpChannel.PlaceInstructioneOrder(yh);
                // The algorithmic path calls base.DoOrder after sending, just as the manual path
                // does.
                base.DoOrder();
                Toast.Show("指令已发出");
            }
        }
    }
}
