/*
 * Maps a bound value to a brush: a value that parses as true gives red, false gives green, and
 * null or anything that does not parse as a boolean gives transparent.
 */
using System;
using System.Windows.Media;
using System.Globalization;
using System.Windows.Data;

namespace GALRETRA.UI.Controls {
    public class BooleanToBrushConverter: IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null) {
                return Brushes.Transparent;
            }
            try {
                // The value is parsed through its string form, so both a boxed bool and text such
                // as "True" work, while text like "yes" throws and falls to the catch.
                return bool.Parse(value.ToString()!) ? Brushes.Red : Brushes.Green;
            } catch (Exception) {
                return Brushes.Transparent;
            }
        }

        /// <summary>
        /// Only one-way binding is supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
