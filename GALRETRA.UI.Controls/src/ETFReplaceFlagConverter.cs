/*
 * Turns an ETFReplaceFlag value into a fixed display label for WPF bindings, with one label for
 * each of the four flag members it checks. Any other input yields null, including null, a value of
 * another type or an unchecked flag member. Conversion is one-way, because ConvertBack throws.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System;
using System.Windows.Data;

namespace GALRETRA.UI.Controls
{
    public class ETFReplaceFlagConverter : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The type test also fails for null, so a null value falls through to the final null
            // return.
            if (value is com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag)
            {
                var x = (com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag)value;

                if (x == com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.CashReplace)
                {
                    return "现金替代";
                }
                else if (x == com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.NotAllowCashReplace)
                {
                    return "禁止现金替代";
                }
                else if (x == com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.OnlyCashReplace)
                {
                    return "必须现金替代";
                }
                else if (x == com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.RefundCashReplace)
                {
                    return " 退补现金替代";
                }
            }

            // Reached both for non-flag input and for any flag member other than the four above,
            // so the binding receives null in those cases.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
