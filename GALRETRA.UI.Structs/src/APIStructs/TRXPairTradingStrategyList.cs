/*
 * Carries one batch of strategy reports with request and session identifiers, a success flag,
 * text, and IsLast and IsHistory flags; the class holds no logic.
 */
using System.Collections.Generic;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXPairTradingStrategyList
    {
        public int SessionToken { get; set; }

        public int ClientId { get; set; }

        public long RequestId { get; set; }

        public bool IsSuccess { get; set; }

        public bool IsLast { get; set; }

        public bool IsHistory { get; set; }

        public string Text { get; set; }

        public List<TRXPairTradingStrategy> Reports { get; set; }
    }
}
