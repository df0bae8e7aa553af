/*
 * Turns a status value into a display label for WPF bindings. Its ToString text is matched against
 * Normal, Frozen and Deleted, and any other value, or null, becomes an empty string. Conversion
 * runs one way only, because ConvertBack throws.
 */
using System;
using System.Windows.Data;

namespace GALRETRA.UI.Controls
{
    public class StatusCodeToStatusNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return "";
            }
            // Matching uses the string form and is case-sensitive, so an enum member and a string
            // with the same spelling map alike.
            switch (value.ToString())
            {
                case "Normal":
                    {
                        return "正常";
                    }
                case "Frozen":
                    {
                        return "冻结";
                    }
                case "Deleted":
                    {
                        return "注销";
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
