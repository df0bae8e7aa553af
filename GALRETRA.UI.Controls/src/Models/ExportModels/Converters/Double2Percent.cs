/*
 * P2 multiplies by 100 with two decimals: 0.1234 gives 12.34 plus a percent sign.
 */
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels.Converters
{
    class Double2Percent : IExportConverter
    {
        public object Converter(object value)
        {
            return string.Format("{0:P2}", value);
        }
    }
}
