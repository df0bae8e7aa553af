/*
 * Wraps a StandardCoupon for binding and adds a profit-and-loss background and a stock lookup.
 */
namespace GALRETRA.UI.Framework.DataStructs
{
    using System.Windows.Media;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.CSS;
    using com.galretra.api.impl;

    public class StandardCouponModel : BaseViewModel
    {
        private StandardCoupon standardCoupon;

        public Brush ProfitAndLossBackground
        {
            get
            {
                // Only a positive ProfitAndLoss is red; zero and losses both give LimeGreen.
                if (this.StandardCoupon.ProfitAndLoss>0)
                {
                    return Brushes.Red;
                }
                return Brushes.LimeGreen;
            }
        }

        public StandardCoupon StandardCoupon
        {
            get
            {
                return this.standardCoupon;
            }

            set
            {
                this.Set(() => this.StandardCoupon, ref this.standardCoupon, value);
            }
        }

        public EX_Stock Stock
        {
            get
            {
                EX_Stock stock = DataCoach.Instance.GetStock(this.StandardCoupon?.Symbol + "." + this.StandardCoupon?.Market.GetMarketName());
                // When DataCoach has no stock under the symbol.market key, a placeholder stock is
                // built that uses the symbol as both short and full name. It is not stored, so
                // every get on a miss builds a new object.
                if (stock==null)
                {
                    stock = new EX_Stock();
                    stock.Symbol = this.StandardCoupon?.Symbol;
                    stock.Destination = this.StandardCoupon?.Market;
                    stock.ShortName = StandardCoupon?.Symbol;
                    stock.FullName = this.StandardCoupon?.Symbol;
                }
                return stock;
            }
        }
    }
}
