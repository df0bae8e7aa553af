/*
 * Six-point outline of the upper left vertical bar, bevelled at the top and pointed toward the
 * middle segment.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 上段左侧段
    /// </summary>
    internal sealed class TopLeftSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp">参数</param>
        public TopLeftSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, height 40, thickness 4, bevel 2 and interval 1 the points are (0,5),
            // (0,17), (2,19), (4,17), (4,5), (2,3). That is a bar from x 0 to 4 and y 3 to 19,
            // whose tip stops SegmentInterval short of half the height.
            Points.Add(new Point(0, DigitalParam.BevelWidth * 2 + DigitalParam.SegmentInterval));
            Points.Add(new Point(0, DigitalParam.DigitalHeight / 2 - DigitalParam.SegmentInterval - DigitalParam.SegmentThickness / 2));
            Points.Add(new Point(DigitalParam.SegmentThickness / 2, DigitalParam.DigitalHeight / 2 - DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.SegmentThickness, DigitalParam.DigitalHeight / 2 - DigitalParam.SegmentThickness / 2 - DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.SegmentThickness, DigitalParam.SegmentThickness + DigitalParam.SegmentInterval));
            Points.Add(new Point(DigitalParam.BevelWidth, DigitalParam.BevelWidth + DigitalParam.SegmentInterval));
        }
    }
}
