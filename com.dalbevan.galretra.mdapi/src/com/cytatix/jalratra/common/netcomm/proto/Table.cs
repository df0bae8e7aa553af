/*
 * Three enums whose OriginalName attributes keep the prefixed schema names, so protobuf reflection
 * and JSON formatting can map each C# member to and from its schema name; the numbers are what go
 * on the wire.
 */
using Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto
{
    /// <summary>
    /// Unknown is 7, not 0, so a default or unset value reads as Preopen rather than Unknown.
    /// </summary>
    public enum ExchangeStatus
    {
        [OriginalName("ExchangeStatus_PREOPEN")] Preopen = 0,
        [OriginalName("ExchangeStatus_AUCT")] Auct = 1,
        [OriginalName("ExchangeStatus_OBTRD")] Obtrd = 2,
        [OriginalName("ExchangeStatus_BREAK")] Break = 3,
        [OriginalName("ExchangeStatus_CLOSE")] Close = 4,
        [OriginalName("ExchangeStatus_HALT")] Halt = 5,
        [OriginalName("ExchangeStatus_SUSP")] Susp = 6,
        [OriginalName("ExchangeStatus_UNKNOWN")] Unknown = 7,
    }

    public enum LimitType
    {
        [OriginalName("Limit_Unknown")] LimitUnknown = 0,
        [OriginalName("Limit_High")] LimitHigh = 1,
        [OriginalName("Limit_Low")] LimitLow = 2,
    }

    public enum SystemType
    {
        [OriginalName("System_Unknown")] SystemUnknown = 0,
        [OriginalName("System_GALRETRA")] SystemGalretra = 1,
        [OriginalName("System_KSTREAM")] SystemKstream = 2,
    }


}
