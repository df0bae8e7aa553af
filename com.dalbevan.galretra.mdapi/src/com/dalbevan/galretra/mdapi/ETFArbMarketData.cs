/*
 * Plain holder for one symbol's ETF arbitrage figures; only Dopv is limited to setting within this
 * assembly.
 */
namespace com.dalbevan.galretra.mdapi
{
    public class ETFArbMarketData
    {
        public double Discount { get; set; }
        public double Dopv { get; internal set; }
        public double EstimatedBuyETF { get; set; }
        public double EstimatedSellETF { get; set; }
        public string Market { get; set; }
        public double Premium { get; set; }
        public string Symbol { get; set; }
    }
}
