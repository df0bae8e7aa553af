using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using System;
using System.Windows.Data;

namespace GALRETRA.UI.Controls.Converters
{
    public class CustomerID2CustomerShortName : AutoMarkupExtension, IValueConverter
    {
        /// <summary>
        /// Only int IDs are resolved, anything else gives null. An unknown ID also gives null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is int customerId)
            {
                return DataCoach.Instance.GetCustomer(customerId)?.ShortName;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
