/*
 * Names one strategy by ServerId and StrategyId under a request id; the class holds no logic.
 */
namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXQueryPairTradingStrategyRequest
    {
        public long RequestId { get; set; }

        public string ServerId { get; set; }

        public long StrategyId { get; set; }
    }
}
