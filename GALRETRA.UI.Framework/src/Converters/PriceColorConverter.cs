/*
 * Maps market values to display brushes for WPF bindings. PriceColorConverter compares a
 * MarketData last price with its previous settlement price, or with the previous close when no
 * settlement price is set. PriceColorConverterEx compares two bound numbers, and
 * ProfitColorConverter tests the sign of one number. Each returns Brushes.White when its input is
 * missing, unparsable or level. Converting back always throws, so only one-way bindings can use
 * these converters.
 */
namespace GALRETRA.UI.Framework.Converters
{
    using System;
    using System.Windows.Media;
    using System.Globalization;
    using GALRETRA.UI.Framework.DataStructs;
    using com.dalbevan.galretra.mdapi;
    using GALRETRA.UI.Utility;
    using GALRETRA.UI.CSS;
    using System.Windows.Data;
    using com.galretra.api.impl;

    /// <summary>
    /// 数字转换颜色
    /// </summary>
    public class PriceColorConverter : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null binding value yields null rather than a brush, while a value that is not
            // MarketData yields white.
            if (value == null)
            {
                return null;
            }
            MarketData marketData = value as MarketData;
            if (marketData == null)
            {
                return Brushes.White;
            }
            // A previous settlement price of zero makes the previous close the reference. Example:
            // PreSettlePrice 0, PreClose 10 and LastPrice 10.5 give the #FC2721 brush, and a
            // LastPrice of 0 gives white whatever PreClose is.
            if (ExtendMethods.DoubleEquals(marketData.PreSettlePrice, 0))
            {
                BrushConverter brushConverter = new BrushConverter();
                if (marketData.LastPrice.DoubleEquals(marketData.PreClose) || marketData.LastPrice.DoubleEquals(0))
                {
                    return Brushes.White;
                }
                else if (marketData.LastPrice > marketData.PreClose)
                {
                    return (Brush)brushConverter.ConvertFromString("#FC2721");
                }
                else
                {
                    return Brushes.LimeGreen;
                }
            }
            else
            {
                BrushConverter brushConverter = new BrushConverter();
                // With a settlement price present, only LastPrice against PreSettlePrice counts.
                // Example: PreSettlePrice 20 and LastPrice 19.8 give LimeGreen.
                if (marketData.LastPrice.DoubleEquals(marketData.PreSettlePrice))
                {
                    return Brushes.White;
                }
                else if (marketData.LastPrice > marketData.PreSettlePrice)
                {
                    return (Brush)brushConverter.ConvertFromString("#FC2721");
                }
                else
                {
                    return Brushes.LimeGreen;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 带参考值的颜色转换器
    /// </summary>
    public class PriceColorConverterEx : AutoMarkupExtension, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Brush brush = Brushes.White;

            // Exactly two values are required, with values[0] as the price and values[1] as the
            // benchmark; any other count returns white.
            if (values.Length != 2) { return brush; }
            if (values[0] == null || values[1] == null) { return brush; }
            double price;
            double benchmark;

            // Both values are parsed from their ToString text with double.TryParse, which uses the
            // current culture, not the culture argument.
            if (!double.TryParse(values[0].ToString(), out price)) { return brush; }
            if (!double.TryParse(values[1].ToString(), out benchmark)) { return brush; }

            BrushConverter brushConverter = new BrushConverter();
            // Example: price 9.5 with benchmark 10 gives the #FC2721 brush, price 10.5 gives
            // LimeGreen, and equal values keep white.
            if (price < benchmark) { return (Brush)brushConverter.ConvertFromString("#FC2721"); }
            if (price > benchmark) { return Brushes.LimeGreen; }
            return brush;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 颜色转换
    /// </summary>
    public class ProfitColorConverter : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Brush brush = Brushes.White;
            if (value == null) return brush;
            double profit;
            // Any value whose text parses as a double is accepted, such as the string "12.5" or a
            // boxed number; exactly zero keeps white.
            if (!double.TryParse(value.ToString(), out profit)) return brush;
            BrushConverter brushConverter = new BrushConverter();
            if (profit > 0)
            {
                brush = (Brush)brushConverter.ConvertFromString("#FC2721");
            }
            else if (profit < 0)
            {
                brush = Brushes.LimeGreen;
            }
            return brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
