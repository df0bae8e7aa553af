/*
 * Provides WPF value converters that derive display values from bound data. One converter formats
 * a DateTime's time of day as hh:mm:ss text and parses such text back onto today's date. Another
 * turns an integer level into a left indent. Two more pick a rise, drop or standard brush, either
 * from the sign of a percentage or by comparing a current value with an opening value. The time
 * converter keeps state: Convert stores the last time of day in a field, and ConvertBack falls
 * back on that field when parsing fails.
 */
using System;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.CSS
{
    #region 时间显示
    public class DateTimeToTimeSpanString : AutoMarkupExtension, System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Shared by Convert and ConvertBack on the same instance; it stays zero until Convert
        /// runs, so an early failed ConvertBack yields midnight today.
        /// </summary>
        System.TimeSpan TimeSpan;
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TimeSpan = ((DateTime)value).TimeOfDay;
            // TimeOfDay is under one day, so there is no day prefix, but fractional seconds add a
            // ".fffffff" tail that the split removes, e.g. 14:05:09.25 gives "14:05:09.2500000",
            // which becomes "14:05:09".
            return TimeSpan.ToString().Split('.')[0];
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime now = DateTime.Now;
            try
            {
                string[] arr = ((string)value).Split(':');
                // The date always comes from DateTime.Now, not from the originally bound value; at
                // least three colon-separated parts are needed and any extra parts are ignored.
                return new DateTime(now.Year, now.Month, now.Day, arr[0].ToInt32(), arr[1].ToInt32(), arr[2].ToInt32());
            }
            catch
            {
                // Reached on a non-string value, too few parts or out-of-range numbers; returns
                // today at the time last passed through Convert.
                return new DateTime(now.Year, now.Month, now.Day, TimeSpan.Hours, TimeSpan.Minutes, TimeSpan.Seconds);
            }
        }
    }
    #endregion

    public class LevelToMarginConverter : AutoMarkupExtension, System.Windows.Data.IValueConverter
    {
        private const double c_IndentSize = 15.0;

        public object Convert(object o, Type type, object parameter,
           System.Globalization.CultureInfo culture)
        {
            // Unboxing needs a boxed int, and other types throw; e.g. level 3 gives left 45 and
            // top 5.
            return new Thickness((int)o * c_IndentSize, 5, 0, 0);
        }

        public object ConvertBack(object o, Type type, object parameter,
           System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    [System.Windows.Data.ValueConversion(typeof(string), typeof(string))]
    public class PercentColorConvert : AutoMarkupExtension,System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null or empty value counts as having no data, so it gets the standard brush.
                if (value == null || value.Equals(""))
                {
                    return System.Windows.Application.Current.TryFindResource("BrushStandard") as System.Windows.Media.SolidColorBrush;
                }
                if (value.ToString() == "--" || value.ToString() == "--%")
                {
                    return System.Windows.Application.Current.TryFindResource("BrushStandard") as System.Windows.Media.SolidColorBrush;
                }
                // Parses with the current thread culture, not the culture argument; e.g. "-1.2%"
                // gives -1.2, which yields BrushDrop, while non-numeric text throws and is caught
                // below.
                var val = double.Parse(value.ToString().TrimEnd(new char[] { '%' }));
                if (val > 0)
                {
                    return System.Windows.Application.Current.TryFindResource("BrushRise") as System.Windows.Media.SolidColorBrush;
                }
                else if (val < 0)
                {
                    return System.Windows.Application.Current.TryFindResource("BrushDrop") as System.Windows.Media.SolidColorBrush;
                }
                else
                {
                    return System.Windows.Application.Current.TryFindResource("BrushStandard") as System.Windows.Media.SolidColorBrush;
                }
            }
            catch (Exception)
            {
                // Any parse failure gets the standard brush; if the resource is missing or is not
                // a SolidColorBrush, the result is null.
                return System.Windows.Application.Current.TryFindResource("BrushStandard") as System.Windows.Media.SolidColorBrush;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }

    public class DoubleValueToForegroundBrushConverter : AutoMarkupExtension, System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // values[0] is the current value and values[1] is the opening value it is compared
            // against.
            if (values.Length < 2) return GlobalBrush.Default.BrushStandard;
            if (values[0] == null || values[1] == null) return GlobalBrush.Default.BrushStandard;
            double currentValue;
            // Second attempt removes a trailing '%', so "2.5%" is read as 2.5 with the same sign and
            // ordering as 2.5.
            if (!(double.TryParse(values[0].ToString(), out currentValue) || double.TryParse(values[0].ToString().TrimEnd(new char[] { '%' }), out currentValue))) return GlobalBrush.Default.BrushStandard;
            double openValue;
            // Unlike the current value, the opening value gets no '%' trimming, so "3%" here gives
            // the standard brush.
            if (!double.TryParse(values[1].ToString(), out openValue)) return GlobalBrush.Default.BrushStandard;
            // E.g. current "10.5" against open "10" gives BrushRise; equal values give the
            // standard brush.
            if (currentValue > openValue)
                return GlobalBrush.Default.BrushRise;
            else if (currentValue < openValue)
                return GlobalBrush.Default.BrushDrop;
            else
                return GlobalBrush.Default.BrushStandard;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
