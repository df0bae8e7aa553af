/*
 * Formats integer-coded dates for WPF bindings: eight-digit yyyyMMdd values become yyyy-MM-dd, and
 * longer ones, read as yyyyMMddHHmmssfff, become yyyy-MM-dd HH:mm:ss, unless the binding parameter
 * supplies its own format. Non-numeric input passes through unchanged, zero returns the integer 0,
 * and any parse failure returns null. As a markup extension it hands XAML a new instance each
 * time.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace GALRETRA.Plugin.Appoint
{
    public class TimeConverter : MarkupExtension, IValueConverter
    {
        public static DateTime MyIntToDate(long dateInt)
        {
            // Division and remainder split the number into its leading digits as year, the next
            // two as month and the last two as day; DateTime throws on an impossible month or day.
            int year = (int)(dateInt / 10000);
            int month = (int)((dateInt % 10000) / 100);
            int day = (int)(dateInt % 10000 % 100);
            return new DateTime(year, month, day);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }
                string aString = value.ToString();
                if (!long.TryParse(aString, out long aInt))
                {
                    return value;
                }
                if (aInt == 0)
                {
                    return 0;
                }

                DateTime dateTime;
                string format = "yyyy-MM-dd";
                // Anything above eight digits must be exactly 17 digits long, or ParseExact throws
                // and the catch returns null.
                if (aInt > 99999999)
                {
                    dateTime = DateTime.ParseExact($"{aInt}", "yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
                    format = "yyyy-MM-dd HH:mm:ss";
                }
                else
                {
                    dateTime = MyIntToDate(aInt);
                }

                if (parameter != null)
                {
                    format = parameter.ToString();
                }

                return dateTime.ToString(format);
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new TimeConverter();
        }
    }
}
