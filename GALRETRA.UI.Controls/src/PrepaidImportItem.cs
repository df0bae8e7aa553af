/*
 * Holds one imported prepaid order row as a bindable view model: market, symbol, stock, side,
 * price type, price, quantity and the product/account pair it trades under. Each setter passes
 * through the base class Set helper, keyed by a property expression. No value is checked here.
 */
namespace GALRETRA.UI.Controls
{
    using com.galretra.api;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using System;

    public class PrepaidImportItem : BaseViewModel
    {
        private double price;

        private TRXPriceType priceType;

        /// <summary>
        /// Product and account travel together as one pair. PrepaidImportViewModel overwrites this
        /// on every row whenever its own selected pair changes, and again after SetDataSource.
        /// </summary>
        private Tuple<CsrProduct, CsrAccount> product;

        private long quantity;

        private TRXSide side;

        private EX_Stock stock;

        private string symbol;

        private TRXMarket trxMarket;

        public TRXMarket MarketType
        {
            get { return trxMarket; }

            set { Set(() => MarketType, ref trxMarket, value); }
        }

        public double Price
        {
            get { return price; }

            set { Set(() => Price, ref price, value); }
        }

        public TRXPriceType PriceType
        {
            get { return priceType; }

            set { Set(() => PriceType, ref priceType, value); }
        }

        public Tuple<CsrProduct, CsrAccount> Product
        {
            get { return product; }

            set { Set(() => Product, ref product, value); }
        }

        public long Quantity
        {
            get { return quantity; }

            set { Set(() => Quantity, ref quantity, value); }
        }

        public EX_Stock Stock
        {
            get { return stock; }

            set { Set(() => Stock, ref stock, value); }
        }

        public string Symbol
        {
            get { return symbol; }

            set { Set(() => Symbol, ref symbol, value); }
        }

        public TRXSide TRXSide
        {
            get { return side; }

            set { Set(() => TRXSide, ref side, value); }
        }
    }
}
