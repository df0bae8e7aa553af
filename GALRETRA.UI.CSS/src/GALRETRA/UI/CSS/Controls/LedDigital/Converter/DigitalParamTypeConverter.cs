/*
 * Lets XAML attribute strings become DigitalParam values. Strings are reported as convertible and
 * handed to DigitalParam.TryParse.
 */
using GALRETRA.UI.CSS.Controls.LedDigital.Data;
using System;
using System.ComponentModel;
using System.Globalization;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Converter
{
    public class DigitalParamTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if(sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A failed parse is not reported: the result is the all-zero default DigitalParam. A
            // non-string value throws on the cast.
            Data.DigitalParam.TryParse((string)value, out DigitalParam result);
            return result;
        }
    }
}
