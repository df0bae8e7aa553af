/*
 * Maps an order type to a price type, and a price type to a TRXPriceType, through two extension
 * methods both named To, so ordType.To().To() chains the two steps. The ten listed values map one
 * to one by name, but the two methods fall back to different values.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;

namespace GALRETRA.UI.Framework
{
    public static class PriceTypeHelper
    {
        /// <summary>
        /// 转换为PriceType类型
        /// </summary>
        public static PriceType To(this OrdType ordType)
        {
            switch (ordType)
            {
                case OrdType.HkAuctionLimit:
                    return PriceType.HK_AUCTION_LIMIT;

                case OrdType.FillOrKill:
                    return PriceType.FILL_OR_KILL;

                case OrdType.LimitFillOrKill:
                    return PriceType.LIMIT_FILL_OR_KILL;

                case OrdType.FarBest:
                    return PriceType.FAR_BEST;

                case OrdType.NearBest:
                    return PriceType.NEAR_BEST;

                case OrdType.Best5OrCancel:
                    return PriceType.BEST5_OR_CANCEL;

                case OrdType.Best5OrLimit:
                    return PriceType.BEST5_OR_LIMIT;

                case OrdType.BestOrCancel:
                    return PriceType.BEST_OR_CANCEL;

                case OrdType.HkEnhancedLimit:
                    return PriceType.HK_ENHANCED_LIMIT;

                case OrdType.Limit:
                    return PriceType.LIMIT;

                // Any OrdType not listed becomes LIMIT.
                default:
                    return PriceType.LIMIT;
            }
        }

        /// <summary>
        /// 转换为TRXPriceType类型
        /// </summary>
        public static TRXPriceType To(this PriceType priceType)
        {
            // Overload resolution picks this method when the receiver is a PriceType.
            switch (priceType)
            {
                case PriceType.FILL_OR_KILL:
                    return TRXPriceType.FILL_OR_KILL;

                case PriceType.LIMIT_FILL_OR_KILL:
                    return TRXPriceType.LIMIT_FILL_OR_KILL;

                case PriceType.FAR_BEST:
                    return TRXPriceType.FAR_BEST;

                case PriceType.NEAR_BEST:
                    return TRXPriceType.NEAR_BEST;

                case PriceType.BEST5_OR_CANCEL:
                    return TRXPriceType.BEST5_OR_CANCEL;

                case PriceType.BEST5_OR_LIMIT:
                    return TRXPriceType.BEST5_OR_LIMIT;

                case PriceType.BEST_OR_CANCEL:
                    return TRXPriceType.BEST_OR_CANCEL;

                case PriceType.HK_AUCTION_LIMIT:
                    return TRXPriceType.HK_AUCTION_LIMIT;

                case PriceType.HK_ENHANCED_LIMIT:
                    return TRXPriceType.HK_ENHANCED_LIMIT;

                case PriceType.LIMIT:
                    return TRXPriceType.LIMIT;

                // Any PriceType not listed becomes HK_ENHANCED_LIMIT, not LIMIT as in the method
                // above.
                default:
                    return TRXPriceType.HK_ENHANCED_LIMIT;
            }
        }
    }
}
