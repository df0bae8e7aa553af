/*
 * Provides the spot instruction form for stock accounts, offering buy and sell on the Shanghai A,
 * Shenzhen A and Hong Kong markets. When the selected stock changes, IsHK is recomputed and a Hong
 * Kong stock gets its market reset. DoOrder and DoAlgoOrder build the same TRXInstructionOrder
 * from the inherited form fields and send it through HttpChannel. Each then calls the base DoOrder
 * and shows a toast; the algo path does this only after its parameter dialog is confirmed, and
 * attaches those parameters.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls
{
    public class NormalInstruct : BaseInstruct
    {
        public override AccountType[] AccountTypes
        {
            // Limits this form to stock accounts; a new array is built on each read.
            get { return new[] {AccountType.Stock}; }
        }

        public override TRXExtraTradingRequestType ExtraTradingRequestType
        {
            get { return TRXExtraTradingRequestType.UnknownTradingRequestType; }
        }

        public override List<TRXMarket> Markets
        {
            // A new list is returned on each read, so a caller that changes it does not alter the
            // markets this form offers.
            get
            {
                return new List<TRXMarket>
                {
                    TRXMarket.SH_A,
                    TRXMarket.SZ_A,
                    TRXMarket.HK
                };
            }
        }

        /// <summary>
        /// Unlike Markets, this list is settable and includes Unknown_Destination, the value
        /// OnStockChanged assigns to Market for Hong Kong symbols.
        /// </summary>
        public List<TRXMarket> HKMarkets { get; set; } = new List<TRXMarket>
        {
            TRXMarket.Unknown_Destination,
            TRXMarket.HK,
        };

        public override List<TRXSide> Sides
        {
            get
            {
                return new List<TRXSide>
                {
                    TRXSide.BUY,
                    TRXSide.SELL
                };
            }
        }

        private bool isHK;

        public override string TradeName => "现货指令";

        public bool IsHK
        {
            get { return isHK; }
            // Set raises change notification, so bindings on IsHK refresh when OnStockChanged
            // recomputes it.
            set { Set(() => IsHK, ref isHK, value); }
        }

        public override void DoOrder()
        {
            // The lot type is always BoardLot for orders built here.
            TRXHKOrderLotType hKTraderType = TRXHKOrderLotType.BoardLot;
            // Start and end times combine today's date with the form's time of day, so a StartTime
            // of 09:30:00 becomes 09:30:00 today. The price is sent as 0 when the price field is
            // hidden. A Hong Kong stock uses the form's Market. Otherwise the chosen stock's
            // Destination is used, or the form's Market when no stock is chosen, and a null market
            // becomes 0.
            TRXInstructionOrder instructionRequest =
                   new TRXInstructionOrder()
                   {
                       DispatcherId = Dispatcher?.UserID ?? 0,
                       EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds),
                       InstructionAmount = EntrustAmount,
                       InstructionPrice = PriceVisibility == System.Windows.Visibility.Visible ? EntrustPrice : 0,
                       InstructionQty = EntrustQty,
                       Market = IsHK ? Market ?? 0 : Stock == null ? Market ?? 0 : Stock.Destination ?? 0,
                       PriceType = InstructionPriceType,
                       QtyType = InstructionQtyType,
                       Side = SelectedSide,
                       StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds),
                       Symbol = Stock == null ? Symbol : Stock.Symbol,
                       Text = Description,
                       TraderId = Trade?.UserID ?? 0,
                       TradeUnit = Product.Item2.AccountID,
                       OrdType = PriceType,
                       HKStockLotType = hKTraderType,
                       AlgoParameters = null
                   };
            // The order is sent before base.DoOrder runs and before the toast is shown.
            HttpChannel.PlaceInstructioneOrder(instructionRequest);
            base.DoOrder();
            Toast.Show("指令已发出");
        }

        public override void DoAlgoOrder()
        {
            TRXAlgoParameters top = new TRXAlgoParameters();
            // The dialog fills top; a result of false or null sends nothing.
            if (UcAlgorithmOrder.Show(top, Product?.Item2) == true)
            {
                TRXHKOrderLotType hKTraderType = TRXHKOrderLotType.BoardLot;
                // Same fields as DoOrder, except that AlgoParameters carries the values confirmed
                // in the dialog.
                TRXInstructionOrder instructionRequest =
                       new TRXInstructionOrder()
                       {

                           DispatcherId = Dispatcher?.UserID ?? 0,
                           EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds),
                           InstructionAmount = EntrustAmount,
                           InstructionPrice = PriceVisibility == System.Windows.Visibility.Visible ? EntrustPrice : 0,
                           InstructionQty = EntrustQty,
                           Market = IsHK ? Market ?? 0 : Stock == null ? Market ?? 0 : Stock.Destination ?? 0,
                           PriceType = InstructionPriceType,
                           QtyType = InstructionQtyType,
                           Side = SelectedSide,
                           StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds),
                           Symbol = Stock == null ? Symbol : Stock.Symbol,
                           Text = Description,
                           TraderId = Trade?.UserID ?? 0,
                           TradeUnit = Product.Item2.AccountID,
                           OrdType = PriceType,
                           HKStockLotType = hKTraderType,
                           AlgoParameters = top
                       };
                HttpChannel.PlaceInstructioneOrder(instructionRequest);
                base.DoOrder();
                Toast.Show("指令已发出");
            }
        }

        protected override void OnStockChanged()
        {
            base.OnStockChanged();
            // IsHK is true only when the market-data symbol ends with HK; with no stock it is
            // false.
            IsHK = Stock?.MdSymbol.EndsWith("HK")??false;
            if (IsHK)
            {
                // Hong Kong stocks get Unknown_Destination, and because DoOrder uses Market
                // whenever IsHK is true, that value is what gets sent.
                Market = TRXMarket.Unknown_Destination;
            }
        }
    }
}
