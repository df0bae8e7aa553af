/*
 * A margin (credit) instruction form built on BaseInstruct. It serves Margin accounts on the SH_A,
 * SZ_A and HK markets with four sides, and it uses the inherited CheckOrder. DoOrder builds the
 * common instruction fields, takes the symbol from the selected Stock, and adds the credit
 * position type and a contract id. The contract id depends on MarginSide, which is separate from
 * the SelectedSide that goes into the order's Side: repay sides take the contract code of the
 * chosen liability instead of ContractCode.
 */
using System.Collections.Generic;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

using static GALRETRA.UI.Structs.Side;
using static com.galretra.api.TRXSide;
using static com.galretra.api.TRXMarket;

using GALRETRA;

using GALRETRA.UI.Framework.DataStructs;

using static com.galretra.api.impl.TRXExtraTradingRequestType;

namespace GALRETRA.UI.Controls
{
    public class MarginInstruct : BaseInstruct
    {
        public MarginInstruct()
        {
            // The side starts as BUY, so the switch in DoOrder keeps ContractCode
            // unless a repay side is picked.
            MarginSide = Side.BUY;
        }

        public override AccountType[] AccountTypes => new[] { AccountType.Margin };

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

        /// <summary>
        /// These TRXSide values feed SelectedSide. The contract choice in DoOrder is driven by
        /// MarginSide, which has its own Side type.
        /// </summary>
        public override List<TRXSide> Sides =>
            new List<TRXSide>
            {
                TRXSide.BUY,
                TRXSide.ShortSell,
                TRXSide.BuyRepay,
                TRXSide.SELL,
            };

        public override string TradeName => "现货指令";

        public override void DoOrder()
        {
            // Symbol prefers the selected Stock over the typed Symbol. The other fields follow the
            // same rules as the other instruction forms.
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
            };

            // ContractCode is the default contract id. The switch below replaces it only for the
            // four repay sides.
            yh.CreditPositionType = PositionType;
            yh.ContractId = ContractCode;
            switch (MarginSide)
            {
                // For a security-side repay, the contract comes from the selected security
                // liability. The null-conditional chain leaves ContractId null when no liability
                // is selected.
                case Side.BuyRepay:
                    yh.ContractId = SecurityLiability?.TRXUISecurityLiability?.ContractCode;
                    break;
                // Financing repays take the contract from the selected financing liability.
                case Side.SellRepay:
                    yh.ContractId = FinancingLiability?.TRXUIFinancingLiability?.ContractCode;
                    break;
                case Side.CashRepay:
                    yh.ContractId = FinancingLiability?.TRXUIFinancingLiability?.ContractCode;
                    // A cash repay is measured by amount, so QtyType is forced to
                    // InstructionAmount whatever the form chose.
                    yh.QtyType = TRXInstructionQtyType.InstructionAmount;
                    break;
                case Side.StockRepay:
                    yh.ContractId = SecurityLiability?.TRXUISecurityLiability?.ContractCode;
                    break;
                // BUY and every other value keep ContractCode.
                default:
                    break;
            }

            // The order is sent only after the contract id and quantity type are final.
            HttpChannel.PlaceInstructioneOrder(yh);
            base.DoOrder();
            Toast.Show("指令已发出");
        }
    }
}
