/*
 * Bundles a request id, an action type and the strategy it applies to; the class holds no logic.
 */
using com.galretra.api.impl;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXPairTradingActionRequest
    {
        public long RequestId { get; set; }

        public TRXStrategyActionType Action { get; set; }

        public TRXPairTradingStrategy Strategy { get; set; }
    }
}
