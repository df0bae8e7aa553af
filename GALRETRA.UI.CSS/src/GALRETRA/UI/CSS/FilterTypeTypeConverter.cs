/*
 * Reads a FilterType from text such as "EnableSearch|EnableCheck" by starting from Auto and adding
 * each named flag; every other conversion is left to TypeConverter.
 */
using System;
using GALRETRA.UI.Utility;
using System.ComponentModel;
using System.Globalization;

namespace GALRETRA.UI.CSS
{
    public class FilterTypeTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// The exact text None gives FilterType.None. Any other text keeps Auto and ORs in each
        /// |-separated name, and names that do not parse add nothing, e.g. "EnableSearch|Foo" gives
        /// Auto|EnableSearch. A value that is not a string fails the cast.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (FilterType.None.ToString().Equals(value))
            {
                return FilterType.None;
            }
            var names = ((string)value).Split('|');
            var filterType = FilterType.Auto;
            foreach (var s in names)
            {
                filterType = filterType | s.ToEnum<FilterType>().GetValueOrDefault();
            }
            return filterType;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
