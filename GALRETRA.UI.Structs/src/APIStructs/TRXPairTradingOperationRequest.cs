/*
 * Bundles a request id, an operation type and the strategy it targets; the class holds no logic.
 */
using com.galretra.api;
using com.galretra.api.impl;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXPairTradingOperationRequest
    {
        public long RequestId { get; set; }

        public TRXStrategyOperationType Operation { get; set; }

        public TRXPairTradingStrategy Strategy { get; set; }
    }
}
