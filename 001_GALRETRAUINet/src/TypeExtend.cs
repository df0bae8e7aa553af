using com.galretra.api;
using com.cytatix.jalratra.common.netcomm.proto;
namespace GALRETRA.UI.Net
{
    /// <summary>
    /// Maps both market-data and order-routing exchange identifiers onto one shared set of short
    /// market codes, so the two interfaces can be compared by code.
    /// </summary>
    public static class TypeExtend
    {
        /// <summary>
        /// Several venue variants collapse to one code, e.g. all three ShSha values give "SH".
        /// Unlisted values give an empty string, never null.
        /// </summary>
        public static string GetMarketName(this TRXMarket marketType)
        {
            switch (marketType)
            {
                case TRXMarket.ShSha:
                case TRXMarket.ShShaArca:
                case TRXMarket.ShShaOrdibook:
                    return "SH";
                case TRXMarket.SzShe:
                case TRXMarket.SzSheNasdaq:
                case TRXMarket.SzSheOrdibook:
                    return "SZ";
                case TRXMarket.Ehk:
                case TRXMarket.EhkBand:
                    return "HK";
                case TRXMarket.Cffex:
                    return "CFFEX";
                case TRXMarket.Shfe:
                    return "SHFE";
                case TRXMarket.Czce:
                    return "CZCE";
                case TRXMarket.Dce:
                    return "DCE";
                case TRXMarket.Ine:
                    return "INE";
                case TRXMarket.SgeNq:
                case TRXMarket.SgeNqOrdibook:
                    return "NQ";
                case TRXMarket.Bsea:
                case TRXMarket.BseaOrdibook:
                    return "BJ";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Unlike the TRXMarket overload, there are no cases that yield "NQ" or "BJ", so those
        /// markets come back empty from this overload.
        /// </summary>
        public static string GetMarketName(this ExDestination marketType)
        {
            switch (marketType)
            {
                case ExDestination.Szse:
                case ExDestination.Nasdaq:
                case ExDestination.NasdaqProsper:
                    return "SZ";
                case ExDestination.Sse:
                case ExDestination.SseSorp:
                case ExDestination.SseArca:
                    return "SH";
                case ExDestination.Hkex:
                case ExDestination.HkexBand:
                    return "HK";
                case ExDestination.Cffex:
                    return "CFFEX";
                case ExDestination.Shfe:
                    return "SHFE";
                case ExDestination.Czce:
                    return "CZCE";
                case ExDestination.Dce:
                    return "DCE";
                case ExDestination.Ine:
                    return "INE";
                // Callers must treat an empty string as an unmapped destination rather than as a
                // valid code.
                default:
                    return string.Empty;
            }
        }
    }
}
