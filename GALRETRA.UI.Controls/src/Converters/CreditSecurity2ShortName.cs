/*
 * WPF converter that maps a credit-security repay report row to the short name of its security,
 * looked up in DataCoach by symbol and market. Any other input, or a security DataCoach does not
 * return, gives null, and ConvertBack throws.
 */
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using System;
using System.Windows.Data;

namespace GALRETRA.UI.Controls.Converters
{
    public class CreditSecurity2ShortName : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is TRXCreditSecurityRepayReport item)
            {
                return DataCoach.Instance.GetStock(item.Symbol, item.Market)?.ShortName;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
