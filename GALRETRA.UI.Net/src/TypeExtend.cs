/*
 * Turns TRXMarket and ExDestination values into short exchange codes through two GetMarketName
 * extension overloads. Each is a pure switch with no shared state, and both return the same
 * strings for matching venue families.
 */
using com.galretra.api;
using com.cytatix.jalratra.common.netcomm.proto;
namespace GALRETRA.UI.Net
{
    public static class TypeExtend
    {
        /// <summary>
        /// Several venue variants collapse to one code, e.g. SH_A, SH_B, SH_OPTION and SH_ETF all give "SH".
        /// Unlisted values give an empty string, never null.
        /// </summary>
        public static string GetMarketName(this TRXMarket marketType)
        {
            switch (marketType)
            {
                case TRXMarket.SH_A:
                case TRXMarket.SH_B:
                case TRXMarket.SH_OPTION:
                case TRXMarket.SH_ETF:
                    return "SH";
                case TRXMarket.SZ_A:
                case TRXMarket.SZ_B:
                case TRXMarket.SZ_OPTION:
                case TRXMarket.SZ_ETF:
                    return "SZ";
                // The cross-border SH_HK and SZ_HK values count as Hong Kong rather than their
                // mainland exchange, so SH_HK yields "HK", not "SH".
                case TRXMarket.HK:
                case TRXMarket.SH_HK:
                case TRXMarket.SZ_HK:
                    return "HK";
                // Each futures exchange maps one-to-one to a code spelled like its enum name in
                // upper case.
                case TRXMarket.CFFEX:
                    return "CFFEX";
                case TRXMarket.SHFE:
                    return "SHFE";
                case TRXMarket.CZCE:
                    return "CZCE";
                case TRXMarket.DCE:
                    return "DCE";
                case TRXMarket.INE:
                    return "INE";
                case TRXMarket.NQ_A:
                case TRXMarket.NQ_B:
                    return "NQ";
                case TRXMarket.BJ_A:
                case TRXMarket.BJ_B:
                    return "BJ";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// The ExDestination counterpart of the TRXMarket overload. Its switch names no NQ, BJ or
        /// ETF cases, so only the values listed below give a code.
        /// </summary>
        public static string GetMarketName(this ExDestination marketType)
        {
            switch (marketType)
            {
                case ExDestination.SzA:
                case ExDestination.SzB:
                case ExDestination.SzOption:
                    return "SZ";
                case ExDestination.ShA:
                case ExDestination.ShB:
                case ExDestination.ShOption:
                    return "SH";
                // All five Hong Kong forms, including HkSh and HkSz as well as ShHk and SzHk,
                // collapse to "HK".
                case ExDestination.Hk:
                case ExDestination.HkSh:
                case ExDestination.HkSz:
                case ExDestination.ShHk:
                case ExDestination.SzHk:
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
                // An unmatched value returns an empty string instead of null or an exception, so
                // callers must test for empty.
                default:
                    return string.Empty;
            }
        }
    }
}
