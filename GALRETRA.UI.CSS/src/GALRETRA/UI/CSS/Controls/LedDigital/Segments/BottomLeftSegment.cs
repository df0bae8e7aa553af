/*
 * Six-point outline of the lower left vertical bar, the mirror of TopLeftSegment about half the
 * height.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 下段左侧段
    /// </summary>
    internal sealed class BottomLeftSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp"></param>
        public BottomLeftSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, height 40, thickness 4, bevel 2 and interval 1 the points are (0,35),
            // (0,23), (2,21), (4,23), (4,35), (2,37). That is a bar from x 0 to 4 and y 21 to 37,
            // pointed at its top SegmentInterval below half the height and bevelled at the bottom.
            Points.Add(new Point(0, DigitalParam.DigitalHeight - DigitalParam.BevelWidth * 2 - DigitalParam.SegmentInterval));
            Points.Add(new Point(0, DigitalParam.DigitalHeight / 2 + DigitalParam.SegmentInterval + DigitalParam.SegmentThickness / 2));
            Points.Add(new Point(DigitalParam.SegmentThickness / 2, DigitalParam.DigitalHeight / 2 + DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.SegmentThickness, DigitalParam.DigitalHeight / 2 + DigitalParam.SegmentThickness / 2 + DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.SegmentThickness, DigitalParam.DigitalHeight - DigitalParam.SegmentThickness - DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.BevelWidth, DigitalParam.DigitalHeight - DigitalParam.BevelWidth - DigitalParam.SegmentInterval));
        }
    }
}
