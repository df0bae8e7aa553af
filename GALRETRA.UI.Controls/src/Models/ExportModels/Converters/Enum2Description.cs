/*
 * Passes value to the GetDescription extension, whose result becomes the exported cell.
 */
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels.Converters
{
    class Enum2Description : IExportConverter
    {
        public object Converter(object value)
        {
            return value.GetDescription();
        }
    }
}
