/*
 * Maps a bound value to a Visibility. Null, or a value whose ToString gives an empty string,
 * yields NullOrEmpty, which is Visible by default. Anything else yields NotNullOrEmpty, which is
 * Collapsed by default. Both results can be set in XAML, and converting back throws, so only
 * one-way bindings work.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 当值为空时返回NullOrEmpty，否则返回NotNullOrEmpty
    /// </summary>
    public class NullOrEmptyStringToVisibilityConverter : IValueConverter
    {
        public NullOrEmptyStringToVisibilityConverter()
        {
            NullOrEmpty = Visibility.Visible;
            NotNullOrEmpty = Visibility.Collapsed;
        }

        public Visibility NotNullOrEmpty { get; set; }

        public Visibility NullOrEmpty { get; set; }

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            string val = (value == null ? string.Empty : value.ToString());
            return string.IsNullOrEmpty(val) ? NullOrEmpty : NotNullOrEmpty;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
