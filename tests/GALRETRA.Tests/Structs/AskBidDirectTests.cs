using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Xunit;

namespace GALRETRA.Tests.Structs
{
    public class AskBidDirectTests
    {
        [Fact]
        public void GetAskBid_TakesThePriceOfTheOrderDirection()
        {
            var opposite = AskBidPriceType.AskPrice1.GetAttribute<AskBidDirectAttribute>(true);
            Assert.Equal(AskBidPriceType.AskPrice1, opposite.GetAskBid(true));
            Assert.Equal(AskBidPriceType.BidPrice1, opposite.GetAskBid(false));

            var last = AskBidPriceType.LastPrice.GetAttribute<AskBidDirectAttribute>(true);
            Assert.Equal(AskBidPriceType.LastPrice, last.GetAskBid(false));
        }
    }
}
