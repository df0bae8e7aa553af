/*
 * Six-point outline of the lower right vertical bar, the mirror of BottomLeftSegment across the
 * width: each x is DigitalWidth minus the left bar's x.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    ///下段右侧段
    /// </summary>
    internal sealed class BottomRightSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp"></param>
        public BottomRightSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, height 40, thickness 4, bevel 2 and interval 1 the points are
            // (20,35), (20,23), (18,21), (16,23), (16,35), (18,37). That is a bar from x 16 to 20
            // and y 21 to 37, pointed at its top toward the middle segment.
            Points.Add(new Point(DigitalParam.DigitalWidth, DigitalParam.DigitalHeight - DigitalParam.BevelWidth * 2 - DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth, DigitalParam.DigitalHeight / 2 + DigitalParam.SegmentInterval + DigitalParam.SegmentThickness / 2));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentThickness / 2, DigitalParam.DigitalHeight / 2 + DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentThickness, DigitalParam.DigitalHeight / 2 + DigitalParam.SegmentThickness / 2 + DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentThickness, DigitalParam.DigitalHeight - DigitalParam.SegmentThickness - DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.BevelWidth, DigitalParam.DigitalHeight - DigitalParam.BevelWidth - DigitalParam.SegmentInterval));
        }
    }
}
