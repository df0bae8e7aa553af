/*
 * Pairs a request id with the strategy returned for it; the class holds no logic.
 */
namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXPairTradingStrategyResponse
    {
        public long RequestId { get; set; }

        public TRXPairTradingStrategy Strategy { get; set; }
    }
}
