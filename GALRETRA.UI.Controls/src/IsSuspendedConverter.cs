/*
 * Maps a boolean suspension flag to a fixed label for WPF bindings: true gives the label, while
 * false or null gives null, so only suspended items show text. ConvertBack throws.
 */
using GALRETRA.UI.CSS;
using System;
using System.Windows.Data;

namespace GALRETRA.UI.Controls
{
    public class IsSuspendedConverter : AutoMarkupExtension,IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            // A non-null value that is not a bool throws InvalidCastException at this cast.
            bool bValue = (bool)value;

            if (bValue)
                return "停牌";

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
