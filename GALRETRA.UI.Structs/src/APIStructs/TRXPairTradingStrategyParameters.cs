/*
 * Holds the full parameter set of a pair-trading strategy in UI form and converts it to and from
 * the wire PairTradingStrategyParameters. The two legs live in a list, where index 0 is the
 * primary leg and index 1 the secondary leg. The date range and time windows are kept as
 * TRXPairTime values that are parsed from text and written back to text. The catch-up settings,
 * legs and pair times each convert through their own classes, so Convert needs all of them
 * non-null.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using com.galretra.api.impl;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXPairTradingStrategyParameters
    {
        public TRXPairTradingStrategyParameters()
        {
            // The defaults are one Active leg with StrategyId 1 and one Passive leg with
            // StrategyId 2, in primary then secondary order.
            PairTradingLegList = new List<TRXPairTradingLeg>
            {
                new TRXPairTradingLeg{StrategyId = 1,PairLegOrderType = TRXPairLegOrderType.Active },
                new TRXPairTradingLeg{StrategyId = 2,PairLegOrderType = TRXPairLegOrderType.Passive }
            };
            // ValidDate starts with both ends set to the construction time, and ValidTimes starts
            // empty, which Convert writes as an empty string.
            ValidDate = new TRXPairTime();

            ValidTimes = new ObservableCollection<TRXPairTime>();
            ActiveCatchUpParameters = new TRXCatchUpParameters();
            PassiveCatchUpParameters = new TRXCatchUpParameters();
        }

        /// <summary>
        /// strategyParameters and its ValidTimes text must not be null; both are read without
        /// checks.
        /// </summary>
        public TRXPairTradingStrategyParameters(PairTradingStrategyParameters strategyParameters)
        {
            BasisBuffer = strategyParameters.BasisBuffer;
            // Text that does not split into exactly two parts on '-' leaves ValidDate null.
            ValidDate = TRXPairTime.Parse(strategyParameters.ValidDate, "yyyyMMdd");
            Tolerance = strategyParameters.Tolerance;
            EnableTolerance = strategyParameters.EnableTolerance;
            // Split on ';', one pair per part; no text gives no pairs. A malformed part becomes a
            // null entry, which Convert would fail on.
            ValidTimes = strategyParameters.ValidTimes.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(i => TRXPairTime.Parse(i, "HHmmss")).ToObservableCollection();
            EnablePassiveCatchUpParameters = strategyParameters.EnablePassiveCatchUpParameters;
            AlgoOrderType = (TRXAlgoOrdType)strategyParameters.AlgoOrderType;
            MarketDepthPercent = strategyParameters.MarketDepthPercent;
            EnableActiveCatchUpParameters = strategyParameters.EnableActiveCatchUpParameters;
            // Both catch-up objects are built even when their Enable flag is false, so a disabled
            // set keeps its values for the next Convert.
            ActiveCatchUpParameters = new TRXCatchUpParameters(strategyParameters.ActiveCatchUpParameters);
            PassiveCatchUpParameters = new TRXCatchUpParameters(strategyParameters.PassiveCatchUpParameters);
            Basis = strategyParameters.Basis;
            EnableAlgoOrder = strategyParameters.EnableAlgoOrder;
            CompareSign = (TRXCompareSign)strategyParameters.CompareSign;
            PassiveOrderCancelInteval = strategyParameters.PassiveOrderCancelInteval;
            TradingLot = strategyParameters.TradingLot;
            MaxLot = strategyParameters.MaxLot;
            // The order decides which leg is primary: Convert reads index 0 back as PrimaryLeg and
            // index 1 as SecondaryLeg.
            PairTradingLegList = new List<TRXPairTradingLeg>
            {
                new TRXPairTradingLeg(strategyParameters.PrimaryLeg),
                new TRXPairTradingLeg(strategyParameters.SecondaryLeg)
            };
            ActiveOrderCancelInteval = strategyParameters.ActiveOrderCancelInteval;
            BasisFormula = strategyParameters.BasisFormula;

        }
        /// <summary>
        /// Only the first two entries reach the wire, in primary then secondary order.
        /// </summary>
        public List<TRXPairTradingLeg> PairTradingLegList { get; set; }

        public int MaxLot { get; set; }

        public int TradingLot { get; set; }

        public string BasisFormula { get; set; }

        public TRXCompareSign CompareSign { get; set; }

        public double Basis { get; set; }

        public double BasisBuffer { get; set; }

        public double Tolerance { get; set; }

        public bool EnableTolerance { get; set; }

        public TRXPairTime ValidDate { get; set; }

        public ObservableCollection<TRXPairTime> ValidTimes { get; set; }

        public bool EnableAlgoOrder { get; set; }

        public TRXAlgoOrdType AlgoOrderType { get; set; }

        public double MarketDepthPercent { get; set; }

        public bool EnableActiveCatchUpParameters { get; set; }

        public TRXCatchUpParameters ActiveCatchUpParameters { get; set; }

        public bool EnablePassiveCatchUpParameters { get; set; }

        public TRXCatchUpParameters PassiveCatchUpParameters { get; set; }

        public double ActiveOrderCancelInteval { get; set; }

        public double PassiveOrderCancelInteval { get; set; }

        /// <summary>
        /// The list must hold at least two legs; any extra entries are ignored. ValidTimes is
        /// joined with ';', e.g. the windows 093000-113000 and 130000-150000 give
        /// "093000-113000;130000-150000", the same form the constructor splits.
        /// </summary>
        public PairTradingStrategyParameters Convert() => new PairTradingStrategyParameters
        {
            ActiveCatchUpParameters = ActiveCatchUpParameters.Convert(),
            ActiveOrderCancelInteval = ActiveOrderCancelInteval,
            AlgoOrderType = (AlgoOrdType)AlgoOrderType,
            Basis = Basis,
            BasisBuffer = BasisBuffer,
            BasisFormula = BasisFormula,
            CompareSign = (CompareSign)CompareSign,
            EnableActiveCatchUpParameters = EnableActiveCatchUpParameters,
            EnableAlgoOrder = EnableAlgoOrder,
            EnablePassiveCatchUpParameters = EnablePassiveCatchUpParameters,
            EnableTolerance = EnableTolerance,
            MarketDepthPercent = MarketDepthPercent,
            MaxLot = MaxLot,
            PassiveCatchUpParameters = PassiveCatchUpParameters.Convert(),
            PassiveOrderCancelInteval = PassiveOrderCancelInteval,
            PrimaryLeg = PairTradingLegList[0].Convert(),
            SecondaryLeg = PairTradingLegList[1].Convert(),
            Tolerance = Tolerance,
            TradingLot = TradingLot,
            ValidDate = ValidDate.Convert("yyyyMMdd"),
            ValidTimes = string.Join(";", ValidTimes.Select(i => i.Convert("HHmmss")))
        };
    }
}
