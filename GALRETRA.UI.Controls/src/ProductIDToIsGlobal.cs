/*
 * Turns a bound product code into display text. The value is parsed as an int. The code -1 maps to
 * a fixed label, and any other code maps to the ShortName of the product that DataCoach returns.
 * Anything else gives an empty string, and the conversion runs one way only.
 */
using GALRETRA.UI.Framework;
using System;
using System.Windows.Data;

namespace GALRETRA.UI.Controls
{
    public class ProductIDToIsGlobal : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var result = "";

            // The value is formatted as text before parsing, so a boxed int and a numeric string
            // such as "42" both work; text like "abc" leaves the result empty.
            if (int.TryParse(value.ToString(), out int code))
            {
                if (code == -1)
                {
                    result = "全局风控";
                }
                else
                {
                    var ProductInfo = DataCoach.Instance.GetProduct(code);
                    // A code that DataCoach does not know keeps the empty string instead of
                    // failing.
                    if (ProductInfo != null)
                    {
                        result = ProductInfo.ShortName;
                    }
                }
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
