/*
 * Date helpers that step past weekends in either direction and turn expiry text into a day count.
 */
using System;

namespace GALRETRA.Plugin.Appoint.Utils
{
    public static class DataHelper
    {
        /// <summary>
        /// 跳过周末，向后取第一个工作日
        /// </summary>
        public static DateTime GetStartDate(DateTime start)
        {
            var startDt = start;
            // Only Saturday and Sunday are skipped: a Saturday moves forward two days to Monday,
            // and a Sunday moves one day.
            while (startDt.DayOfWeek == DayOfWeek.Saturday || startDt.DayOfWeek == DayOfWeek.Sunday)
            {
                startDt = startDt.AddDays(1);
            }
            return startDt;
        }

        /// <summary>
        /// 跳过周末，向前取第一个工作日
        /// </summary>
        public static DateTime GetEndDate(DateTime end)
        {
            var endDt = end;
            while (endDt.DayOfWeek == DayOfWeek.Saturday || endDt.DayOfWeek == DayOfWeek.Sunday)
            {
                endDt = endDt.AddDays(-1);
            }
            return endDt;
        }

        /// <summary>
        /// 将"今天"，"80天"的情况转换成数字
        /// </summary>
        public static int ConvertExpireDay(string expire)
        {
            // Strips 天 and parses the rest: 80天 gives 80, while 今天 leaves 今, which fails to parse
            // and yields 0; null input throws.
            int.TryParse(expire.Replace("天", ""), out int exp);
            return exp;
        }
    }
}
