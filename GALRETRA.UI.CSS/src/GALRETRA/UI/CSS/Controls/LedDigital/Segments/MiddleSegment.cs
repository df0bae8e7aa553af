/*
 * Six-point outline of the middle horizontal bar, a hexagon centred on half the height with
 * pointed ends.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 中段
    /// </summary>
    internal sealed class MiddleSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp"></param>
        public MiddleSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, height 40, thickness 4 and interval 1 the points are (5,18), (15,18),
            // (17,20), (15,22), (5,22), (3,20). The tips at x 3 and 17 sit SegmentInterval inside
            // the vertical bars' centre lines at x 2 and 18.
            Points.Add(new Point(DigitalParam.SegmentThickness + DigitalParam.SegmentInterval, DigitalParam.DigitalHeight / 2 - DigitalParam.SegmentThickness / 2));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentThickness - DigitalParam.SegmentInterval, DigitalParam.DigitalHeight / 2 - DigitalParam.SegmentThickness / 2));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentInterval - DigitalParam.SegmentThickness / 2, DigitalParam.DigitalHeight / 2));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentThickness - DigitalParam.SegmentInterval, DigitalParam.DigitalHeight / 2 + DigitalParam.SegmentThickness / 2));
            Points.Add(new Point(DigitalParam.SegmentThickness + DigitalParam.SegmentInterval, DigitalParam.DigitalHeight / 2 + DigitalParam.SegmentThickness / 2));
            Points.Add(new Point(DigitalParam.SegmentThickness / 2 + DigitalParam.SegmentInterval, DigitalParam.DigitalHeight / 2));
        }
    }
}
