using System;
using System.Text;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Pinyin initials of Chinese text, found from the GB2312 code of each character: the common
    /// characters (GB2312 level 1) are ordered by pinyin there, so the code range gives the
    /// initial.
    /// </summary>
    public static class Chinese2Spell
    {
        private static readonly int[] AreaStarts =
        {
            45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896,
            50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481
        };
        private const string Initials = "ABCDEFGHJKLMNOPQRSTWXYZ";
        private const int AreaEnd = 55289;

        /// <summary>
        /// The initials, upper case, one per character: "中国银行" gives "ZGYH". Other characters
        /// (letters, digits, rarer Chinese characters) stay as they are; null gives "".
        /// </summary>
        public static string FirstPY(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            Encoding gb2312;
            try
            {
                gb2312 = Encoding.GetEncoding("GB2312");
            }
            catch (Exception)
            {
                return text;
            }
            var result = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                result.Append(c < 0x80 ? c : FirstLetter(c, gb2312));
            }
            return result.ToString();
        }

        private static char FirstLetter(char c, Encoding gb2312)
        {
            var bytes = gb2312.GetBytes(c.ToString());
            if (bytes.Length != 2)
            {
                return c;
            }
            var code = bytes[0] * 256 + bytes[1];
            if (code < AreaStarts[0] || code > AreaEnd)
            {
                return c;
            }
            var index = AreaStarts.Length - 1;
            while (code < AreaStarts[index])
            {
                index--;
            }
            return Initials[index];
        }
    }

    /// <summary>
    /// Pinyin of a text.
    /// </summary>
    public class PinYin
    {
        /// <summary>
        /// The initials of the text, e.g. "ZGYH" for "中国银行".
        /// </summary>
        public string FirstPingYinStr { get; set; }
    }

    public static class PinYinConverterHelp
    {
        public static PinYin GetTotalPingYin(this string text)
        {
            return new PinYin { FirstPingYinStr = Chinese2Spell.FirstPY(text) };
        }
    }
}
