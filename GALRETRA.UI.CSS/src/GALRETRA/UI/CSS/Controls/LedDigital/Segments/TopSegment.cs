/*
 * Six-point outline of the top horizontal bar, a band SegmentThickness high hanging from y = 0.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 上段
    /// </summary>
    internal sealed class TopSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp"></param>
        public TopSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, thickness 4, bevel 2 and interval 1 the points are (5,0), (15,0),
            // (17,2), (15,4), (5,4), (3,2). Both ends narrow to a point at y = BevelWidth, the
            // mirror of BottomSegment.
            Points.Add(new Point(DigitalParam.BevelWidth * 2 + DigitalParam.SegmentInterval, 0));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.BevelWidth * 2 - DigitalParam.SegmentInterval, 0));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.BevelWidth - DigitalParam.SegmentInterval, DigitalParam.BevelWidth));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.SegmentInterval - DigitalParam.SegmentThickness, DigitalParam.SegmentThickness));
            Points.Add(new Point(DigitalParam.SegmentThickness + DigitalParam.SegmentInterval, DigitalParam.SegmentThickness));
            Points.Add(new Point(DigitalParam.BevelWidth + DigitalParam.SegmentInterval, DigitalParam.BevelWidth));
        }
    }
}
