/*
 * Only double is formatted, as N2 with group separators, e.g. 1234.5 gives 1,234.50 under en-US.
 * Other types pass through unchanged.
 */
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels.Converters
{
    class Double2String : IExportConverter
    {
        public object Converter(object value)
        {
            double number;

            if(value is double doubleValue)
            {
                number = doubleValue;
            }
            else
            {
                return value;
            }

            return string.Format("{0:N2}", number);
        }
    }
}
