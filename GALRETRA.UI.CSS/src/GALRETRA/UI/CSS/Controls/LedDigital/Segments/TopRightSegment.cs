/*
 * Six-point outline of the upper right vertical bar, the mirror of TopLeftSegment across the
 * width: each x is DigitalWidth minus the left bar's x.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 上段右侧段
    /// </summary>
    internal sealed class TopRightSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp"></param>
        public TopRightSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, height 40, thickness 4, bevel 2 and interval 1 the points are (20,5),
            // (20,17), (18,19), (16,17), (16,5), (18,3). That is a bar from x 16 to 20 and y 3 to
            // 19, pointed at its bottom toward the middle segment.
            Points.Add(new Point(DigitalParam.DigitalWidth, DigitalParam.BevelWidth * 2 + DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth, DigitalParam.DigitalHeight / 2 - DigitalParam.SegmentThickness / 2 - DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentThickness / 2, DigitalParam.DigitalHeight / 2 - DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentThickness, DigitalParam.DigitalHeight / 2 - DigitalParam.SegmentThickness / 2 - DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentThickness, DigitalParam.SegmentThickness + DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.BevelWidth, DigitalParam.BevelWidth + DigitalParam.SegmentInterval));
        }
    }
}
