/*
 * Holds a product's NAV together with a time of day parsed from a number whose last nine digits
 * read as HHmmssfff. If parsing fails, the error is logged and NavTime stays zero, while ProductId
 * and Nav keep the values already assigned.
 */
using GALRETRA.UI.Utility;
using System;
using System.Globalization;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TRXRealNavInfo
    {
        public TRXRealNavInfo(int productId, double nav, long navTime)
        {
            try
            {
                ProductId = productId;
                Nav = nav;
                var time = navTime.ToString();
                // Example: 1093015123 keeps its last nine digits, 093015123, and 93015123 has
                // eight digits and gets a leading zero; both give 09:30:15.123. Fewer than eight
                // digits makes ParseExact throw.
                if (time.Length > 9)
                {
                    time = time.Substring(time.Length - 9);
                }
                if (time.Length == 8)
                {
                    time = "0" + time;
                }
                NavTime = DateTime.ParseExact(time, "HHmmssfff", CultureInfo.InvariantCulture).TimeOfDay;
            }
            catch (Exception e)
            {
                AppLog.ShellLogger.Error(e);
            }
        }

        public int ProductId { get; }

        public double Nav { get; }

        public TimeSpan NavTime { get; }
    }
}
