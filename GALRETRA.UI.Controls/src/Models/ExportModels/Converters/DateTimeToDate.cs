/*
 * Formats the value as yyyy-MM-dd, and a null value yields an empty string.
 */
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels.Converters
{
    class DateTimeToDate : IExportConverter
    {
        public object Converter(object value)
        {
            return string.Format("{0:yyyy-MM-dd}", value);
        }
    }
}
