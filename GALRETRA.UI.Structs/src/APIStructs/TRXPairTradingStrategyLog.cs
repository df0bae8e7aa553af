/*
 * Holds one strategy log entry: its server and strategy, a time, the accounts as one string, a
 * level and the message text; no logic.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;
using System;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXPairTradingStrategyLog
    {
        public string ServerId { get; set; }

        public long StrategyId { get; set; }

        public string StrategyName { get; set; }

        public DateTime Time { get; set; }

        public string Accounts { get; set; }

        public TRXStrategyLogLevel Level { get; set; }

        public string Content { get; set; }
    }
}
