/*
 * Holds the live state of a pair-trading strategy: current basis, both leg prices, error text,
 * status and quantities. It is only read from the wire; there is no conversion back.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXPairTradingStrategyStatus
    {
        /// <summary>
        /// For the dialog's JSON copy of a strategy (PairTradingWindow.Show).
        /// </summary>
        public TRXPairTradingStrategyStatus()
        {
        }

        /// <summary>
        /// strategyStatus must not be null. Status is mapped through Utils.Convert, and the other
        /// fields are copied as they are.
        /// </summary>
        public TRXPairTradingStrategyStatus(PairTradingStrategyStatus strategyStatus)
        {
            CurrentBasis = strategyStatus.CurrentBasis;
            SecondaryPrice = strategyStatus.SecondaryPrice;
            PrimaryPrice = strategyStatus.PrimaryPrice;
            ErrorMessage = strategyStatus.ErrorMessage;
            Status = Utils.Convert(strategyStatus.Status);
            TradedQty = strategyStatus.TradedQty;
            OnMarketQty = strategyStatus.OnMarketQty;
        }
        public double CurrentBasis { get; set; }

        public string ErrorMessage { get; set; }

        public int OnMarketQty { get; set; }

        public double PrimaryPrice { get; set; }

        public double SecondaryPrice { get; set; }

        public TRXStrategyStatusType Status { get; set; }

        public int TradedQty { get; set; }
    }
}
