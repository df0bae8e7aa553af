/*
 * Holds a pair-trading strategy in UI form: its name, ids, two flags, nested parameters and nested
 * status. The wire constructor builds the status and the parameters from their own wire parts, and
 * Convert sends back everything but the status. Only StrategyStatus goes through the Set helper of
 * NotifyPropertyChanged; the other properties are plain.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXPairTradingStrategy : NotifyPropertyChanged
    {
        /// <summary>
        /// StrategyStatus stays null here; only the parameters get defaults.
        /// </summary>
        public TRXPairTradingStrategy()
        {
            StrategyParameters = new TRXPairTradingStrategyParameters();
        }
        public TRXPairTradingStrategy(PairTradingStrategy pairTradingStrategy)
        {
            StrategyStatus = new TRXPairTradingStrategyStatus(pairTradingStrategy.StrategyStatus);
            StrategyParameters = new TRXPairTradingStrategyParameters(pairTradingStrategy.StrategyParameters);
            StrategyName = pairTradingStrategy.StrategyName;
            StrategyId = pairTradingStrategy.StrategyId;
            ServerId = pairTradingStrategy.ServerId;
            SafeDayBasis = pairTradingStrategy.SafeDayBasis;
            NoOrderInCapOrFloor = pairTradingStrategy.NoOrderInCapOrFloor;
        }
        private TRXPairTradingStrategyStatus strategyStatus;
        public bool NoOrderInCapOrFloor { get; set; }

        public bool SafeDayBasis { get; set; }

        public string ServerId { get; set; }

        public long StrategyId { get; set; }

        public string StrategyName { get; set; }

        public TRXPairTradingStrategyParameters StrategyParameters { get; set; }

        public TRXPairTradingStrategyStatus StrategyStatus
        {
            get { return strategyStatus; }
            set { Set(() => StrategyStatus, ref strategyStatus, value); }
        }

        /// <summary>
        /// StrategyStatus is left out, so a converted strategy carries no status;
        /// StrategyParameters must not be null because Convert is called on it.
        /// </summary>
        public PairTradingStrategy Convert()
        {
            return new PairTradingStrategy
            {
                NoOrderInCapOrFloor = NoOrderInCapOrFloor,
                SafeDayBasis = SafeDayBasis,
                ServerId = ServerId,
                StrategyId = StrategyId,
                StrategyName = StrategyName,
                StrategyParameters = StrategyParameters.Convert()
            };
        }
    }
}
