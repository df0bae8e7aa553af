/*
 * Base class for converters that turn enum values into display text through a lookup table that
 * subclasses supply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace GALRETRA.UI.Controls.OptionCore
{
    /// <summary>
    /// Subclasses must also implement ProvideValue, so the converter can be used directly as a XAML
    /// markup extension.
    /// </summary>
    public abstract class EnumConverter<T> : MarkupExtension, IValueConverter
    {
        public abstract Dictionary<T, string> Dict { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-enum input gives null rather than text.
            if (value == null || !value.GetType().IsEnum)
                return null;
            T key = (T)value;
            if (Dict.ContainsKey(key))
                return Dict[key];
            // Enum values missing from the table are shown as "-".
            return "-";
        }

        public virtual List<T> GetList()
        {
            return Dict.Keys.ToList();
        }

        /// <summary>
        /// Conversion is one-way, so the edited value is passed back unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
