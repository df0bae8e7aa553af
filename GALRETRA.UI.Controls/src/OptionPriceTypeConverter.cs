/*
 * One-way WPF converter that maps a TRXOrderReport to the display name of its price type. It picks
 * the Shanghai or Shenzhen option price list by the report's market and returns the first entry
 * whose PriceType matches, or null otherwise.
 */
using GALRETRA.UI.Controls.ViewModel;
using GALRETRA.UI.CSS;
using System;
using System.Linq;
using System.Windows.Data;

namespace GALRETRA.UI.Controls
{
    public class OptionPriceTypeConverter : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            // Any value that is not a TRXOrderReport yields null rather than an error.
            com.galretra.api.TRXOrderReport orderReport = value as com.galretra.api.TRXOrderReport;

            if (orderReport == null) return null;

            MarketPriceList marketPriceList = null;
            // Only SH_OPTION and SZ_OPTION have a price list; every other market falls through to
            // null.
            if (orderReport.Market == com.galretra.api.TRXMarket.SH_OPTION)
            {
                marketPriceList = MarketPriceList.GetSHOptionMarketPriceList();
            }
            else if (orderReport.Market == com.galretra.api.TRXMarket.SZ_OPTION)
            {
                marketPriceList = MarketPriceList.GetSZOptionMarketPriceList();
            }
            if (marketPriceList != null && marketPriceList.Count > 0)
            {
                // The first matching entry wins if a price type appears more than once; no match
                // returns null.
                var price = marketPriceList.FirstOrDefault(x => x.PriceType == orderReport.PriceType);
                if (price != null)
                {
                    return price.Name;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion back from a name is not supported and always throws.
            throw new NotSupportedException();
        }
    }
}
