using System;

namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// Start-end pair; both default to the time of construction.
    /// </summary>
    public class TRXPairTime
    {
        public DateTime End { get; set; } = DateTime.Now;

        public DateTime Start { get; set; } = DateTime.Now;

        /// <summary>
        /// Returns null unless the text splits on '-' into exactly two parts. Each part is read in
        /// the format Convert writes; a part that fails to parse keeps the construction time rather
        /// than failing, e.g. "x-100000" with "HHmmss" gives Start = now.
        /// </summary>
        public static TRXPairTime Parse(string validDate, string stringformat)
        {
            var ss = validDate?.Split('-');

            if (ss != null && ss.Length == 2)
            {
                var pan = new TRXPairTime();

                if (DateTime.TryParseExact(ss[0], stringformat, null, System.Globalization.DateTimeStyles.None, out DateTime start))
                {
                    pan.Start = start;
                }

                if (DateTime.TryParseExact(ss[1], stringformat, null, System.Globalization.DateTimeStyles.None, out DateTime end))
                {
                    pan.End = end;
                }

                return pan;
            }

            return null;
        }

        /// <summary>
        /// Inverse of Parse only when the format contains no '-', or Parse would split into more
        /// than two parts.
        /// </summary>
        public string Convert(string stringformat)
        {
            return Start.ToString(stringformat) + '-' + End.ToString(stringformat);
        }
    }
}
