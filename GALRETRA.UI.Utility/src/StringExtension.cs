using System;
using System.Collections;
using System.Globalization;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Conversions of text. Text that does not convert gives the default value instead of an
    /// exception.
    /// </summary>
    public static class StringExtension
    {
        public static bool IsNullOrEmpty(this string value, bool trim = false)
        {
            return trim ? string.IsNullOrWhiteSpace(value) : string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// true when the text or collection has at least one element.
        /// </summary>
        public static bool IsNotEmpty(this IEnumerable value)
        {
            return !value.IsEmpty();
        }

        public static string F(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static int ToInt32(this string value, int defaultValue = 0)
        {
            return int.TryParse(value?.Trim(), out var result) ? result : defaultValue;
        }

        public static long ToInt64(this string value, long defaultValue = 0)
        {
            return long.TryParse(value?.Trim(), out var result) ? result : defaultValue;
        }

        /// <summary>
        /// true when the text is a whole number of four or five digits, as menu and sort codes are.
        /// </summary>
        public static bool IsFourDigitInt(this string value)
        {
            return value != null && System.Text.RegularExpressions.Regex.IsMatch(value.Trim(), "^[0-9]{4,5}$");
        }

        public static double ToDouble(this string value, double defaultValue = 0)
        {
            return double.TryParse(value?.Trim(), out var result) ? result : defaultValue;
        }

        public static bool ToBoolean(this string value, bool defaultValue = false)
        {
            return bool.TryParse(value?.Trim(), out var result) ? result : defaultValue;
        }

        public static DateTime ToDateTime(this string value, DateTime defaultValue = default(DateTime))
        {
            return DateTime.TryParse(value?.Trim(), out var result) ? result : defaultValue;
        }

        /// <summary>
        /// Reads text written in the given format, by default "yyyyMMddTHH:mm:ss" as the message
        /// times come.
        /// </summary>
        public static DateTime ToDateTimeExact(this string value, DateTime defaultValue = default(DateTime), string format = "yyyyMMddTHH:mm:ss")
        {
            return DateTime.TryParseExact(value?.Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result) ? result : defaultValue;
        }

        /// <summary>
        /// The member of T named by the text (case ignored) or given by its number; null when
        /// none is.
        /// </summary>
        public static T? ToEnum<T>(this string value) where T : struct
        {
            return Enum.TryParse(value?.Trim(), true, out T result) ? result : null;
        }
    }
}
