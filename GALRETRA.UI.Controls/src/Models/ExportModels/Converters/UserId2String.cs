/*
 * An int of 0 becomes null, so the cell stays empty. Other ints and all other values pass through
 * unchanged.
 */
using GALRETRA.UI.Framework;
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels.Converters
{
    class UserId2String : IExportConverter
    {
        public object Converter(object value)
        {
            if (value is int intValue)
            {
                if(intValue == 0)
                {
                    return null;
                }
            }

            return value;
        }
    }
}
