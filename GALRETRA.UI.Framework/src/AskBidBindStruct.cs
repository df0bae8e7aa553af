/*
 * Binds one ask or bid level of a quote: price, previous close, turnover and lot size. Brush and
 * Chg are computed from Price and PreClose on every read, so both setters also raise notifications
 * for them. Turnover is scaled by LotSize when read and re-raises its formatted text. Clear zeroes
 * the three stored values.
 */
using System;
using System.Windows.Media;

using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Framework {

    public class AskBidBindStruct : BaseViewModel {
        private AskBidPriceType askBidPriceType;
        private AskBidSizeType askBidSizeType;
        private Double preClose;
        private Double price;
        private double turnover;

        public AskBidBindStruct() { }

        public AskBidBindStruct(AskBidPriceType priceType, AskBidSizeType sizeType, int group) {
            AskBidPriceType = priceType;
            AskBidSizeType = sizeType;
            Group = group;
        }

        public AskBidPriceType AskBidPriceType {
            get { return askBidPriceType; }
            set { Set<AskBidPriceType>(() => AskBidPriceType, ref askBidPriceType, value); }
        }

        public AskBidSizeType AskBidSizeType {
            get { return askBidSizeType; }
            set { Set<AskBidSizeType>(() => AskBidSizeType, ref askBidSizeType, value); }
        }

        /// <summary>
        /// Price strictly above PreClose gives the fixed hex colour, a gap under 0.00001 gives
        /// white, and anything else gives lime green. The higher test runs first, so 10.000001
        /// against 10 gets the hex colour, not white.
        /// </summary>
        public Brush Brush {
            get {
                BrushConverter converter = new BrushConverter();
                if (Price > PreClose) {
                    return (Brush)converter.ConvertFromString("#FC2721");
                }
                else if (Math.Abs(Price - PreClose) < .00001) {
                    return Brushes.White;
                }
                else {
                    return Brushes.LimeGreen;
                }
            }
        }

        /// <summary>
        /// For example, Price 10.5 and PreClose 10 give 0.05. A PreClose of 0 gives infinity, or
        /// NaN when Price is also 0, as after Clear.
        /// </summary>
        public double Chg {
            get { return (Price - PreClose) / PreClose; }
        }

        public int Group { get; set; }

        /// <summary>
        /// 标的证券手数
        /// </summary>
        public int LotSize { get; set; }

        public Double PreClose {
            get { return preClose; }
            set {
                Set<double>(() => PreClose, ref preClose, value);
                RaisePropertyChanged(() => Brush);
                RaisePropertyChanged(() => Chg);
            }
        }

        public Double Price {
            get { return price; }
            set {
                Set(() => Price, ref price, value);
                RaisePropertyChanged(() => Brush);
                RaisePropertyChanged(() => Chg);
            }
        }

        /// <summary>
        /// 份数=成交量/标的手数
        /// </summary>
        public double Turnover {
            // Divides the stored value by a positive LotSize, so 5000 with LotSize 100 reads 50. A
            // zero or negative LotSize returns the value unchanged. LotSize raises nothing, so set
            // it before Turnover.
            get {
                if (LotSize > 0)
                    return turnover / LotSize;
                return turnover;
            }
            set {
                Set<double>(() => Turnover, ref turnover, value);
                RaisePropertyChanged(() => TurnoverStr);
            }
        }

        public string TurnoverStr {
            get {
                // N0 gives no decimals plus culture group separators: 12345.6 becomes 12,346 under
                // a comma culture.
                return Turnover.ToString("N0");
            }
        }

        public void Clear() {
            Price = 0;
            PreClose = 0;
            Turnover = 0;
        }
    }
}
