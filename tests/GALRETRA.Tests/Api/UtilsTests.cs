using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using Xunit;

namespace GALRETRA.Tests.Api
{
    /// <summary>
    /// The API's enums and the wire enums number their members differently; orders must still go
    /// out with the market, side and price type that were chosen.
    /// </summary>
    public class UtilsTests
    {
        [Fact]
        public void EnumsNumberedDifferentlyConvertByMeaning()
        {
            Assert.Equal(ExDestination.SzA, Utils.Convert(TRXMarket.SZ_A));
            Assert.Equal(TRXMarket.SH_OPTION, Utils.Convert(ExDestination.ShOption));
            Assert.Equal(ExDestination.Hk, Utils.Convert(TRXMarket.HK));
            Assert.Equal(TRXMarket.HK, Utils.Convert(ExDestination.Hk));
            Assert.Equal(OrdType.HkEnhancedLimit, Utils.Convert(TRXPriceType.HK_ENHANCED_LIMIT));
            Assert.Equal(TRXPriceType.BEST_OR_CANCEL, Utils.Convert(OrdType.BestOrCancel));
            Assert.Equal(Side.CashRepay, Utils.Convert(TRXSide.CashRepay));
            Assert.Equal(TRXOrderStatus.PENDING_NEW, Utils.Convert(OrdStatus.PendingNew));
            Assert.Equal(ExtraTradingRequestType.Ipoquote, Utils.Convert(TRXExtraTradingRequestType.IpoQuote));
        }
    }
}
