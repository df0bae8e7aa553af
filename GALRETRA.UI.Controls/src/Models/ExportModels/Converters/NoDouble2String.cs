/*
 * Only int and long are formatted, as N0, e.g. 1234567 gives 1,234,567. Everything else passes
 * through.
 */
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels.Converters
{
    class NoDouble2String : IExportConverter
    {
        public object Converter(object value)
        {
            if(!(value is long) && !(value is int))
            {
                return value;
            }

            return string.Format("{0:N0}", value);
        }
    }
}
