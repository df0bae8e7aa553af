/*
 * Unset default DateTime becomes null, giving an empty cell instead of 00:00:00. Other values
 * format as 24-hour HH:mm:ss.
 */
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels.Converters
{
    class DateTimeToTime : IExportConverter
    {
        public object Converter(object value)
        {
            if (value is DateTime dateTime)
            {
                if(dateTime == default(DateTime))
                {
                    return null;
                }
            }

            return string.Format("{0:HH:mm:ss}", value);
        }
    }
}
