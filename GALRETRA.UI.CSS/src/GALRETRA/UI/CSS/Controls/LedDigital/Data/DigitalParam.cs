/*
 * Holds five size values for an LED digit and converts them to and from a comma-separated string
 * in the invariant culture. Because of its TypeConverter, markup can set it as text such as
 * "2,40,20,1,4", which Parse reads back in constructor order.
 */
using GALRETRA.UI.CSS.Controls.LedDigital.Converter;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Data
{
    /// <summary>
    /// 数码管样式参数
    /// </summary>
    [TypeConverter(typeof(DigitalParamTypeConverter))]
    [Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
    public struct DigitalParam
    {
        /// <summary>
        /// The argument order is the same as the order of fields in the string form that Parse
        /// reads and ToString writes.
        /// </summary>
        public DigitalParam(double bevelWidth, double digitalHeight, 
            double digitalWidth, double segmentInterval, double segmentThickness)
        {
            this.BevelWidth = bevelWidth;
            this.DigitalHeight = digitalHeight;
            this.DigitalWidth = digitalWidth;
            this.SegmentInterval = segmentInterval;
            this.SegmentThickness = segmentThickness;
        }

        /// <summary>
        /// 数码管整体倾斜角度
        /// </summary>
        public double BevelWidth { get; set; }

        /// <summary>
        /// 数码管高度
        /// </summary>
        public double DigitalHeight { get; set; }

        /// <summary>
        /// 数码管宽度
        /// </summary>
        public double DigitalWidth { get; set; }

        public double SegmentInterval { get; set; }

        public double SegmentThickness { get; set; }

        /// <summary>
        /// The text is split on commas and each piece fills the next slot. "3,40" gives BevelWidth
        /// 3 and DigitalHeight 40, with the other three left at 0. A sixth field throws
        /// IndexOutOfRangeException, and null text throws.
        /// </summary>
        public static DigitalParam Parse(string value)
        {
            var list = value.Split(',').ToList();
            double[] ret = new double[5];
            for (int i = 0; i < list.Count; i++)
            {
                // Parsed with the invariant culture, the same culture ToString writes with.
                ret[i] = double.Parse(list[i], CultureInfo.InvariantCulture);
            }
            return new DigitalParam(ret[0], ret[1], ret[2], ret[3], ret[4]);
        }

        /// <summary>
        /// Any exception from Parse, such as a non-numeric field or too many fields, turns into
        /// false instead of propagating.
        /// </summary>
        public static bool TryParse(string value, out DigitalParam result)
        {
            try
            {
                result = DigitalParam.Parse(value);
                return true;
            }
            catch (Exception)
            {
                // An out parameter must be assigned on every path, so a failed parse yields the
                // zeroed default.
                result = default(DigitalParam);
                return false;
            }
        }


        public override string ToString()
        {
            // The invariant culture keeps the decimal point as '.', so a decimal comma from
            // another culture cannot split one value into two fields when Parse reads this text
            // back.
            return string.Format("{0},{1},{2},{3},{4}", BevelWidth.ToString(CultureInfo.InvariantCulture), DigitalHeight.ToString(CultureInfo.InvariantCulture),
                DigitalWidth.ToString(CultureInfo.InvariantCulture), SegmentInterval.ToString(CultureInfo.InvariantCulture), SegmentThickness.ToString(CultureInfo.InvariantCulture));
        }
    }
}
