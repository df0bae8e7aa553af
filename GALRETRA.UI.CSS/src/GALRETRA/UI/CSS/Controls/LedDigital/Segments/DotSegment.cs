/*
 * The decimal point: one centre point that Segment draws as a rounded square.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 数码小数点段
    /// </summary>
    internal sealed class DotSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="DigitalParam"></param>
        public DotSegment(Data.DigitalParam DigitalParam) : base(DigitalParam)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // The centre x is DigitalWidth + SegmentThickness / 2 + 1, so the dot lies wholly
            // right of the digit body. For example, width 20, height 40 and thickness 4 give (23,
            // 38), a square from x 21 to 25 and y 36 to 40.
            Points.Add(new Point(DigitalParam.DigitalWidth + DigitalParam.SegmentThickness / 2+1, DigitalParam.DigitalHeight-DigitalParam.SegmentThickness/2));
        }
    }
}
