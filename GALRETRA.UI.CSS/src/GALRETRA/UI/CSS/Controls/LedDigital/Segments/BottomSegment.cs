/*
 * Six-point outline of the bottom horizontal bar, a band SegmentThickness high resting on y =
 * DigitalHeight.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 下段
    /// </summary>
    internal sealed class BottomSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp"></param>
        public BottomSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, height 40, thickness 4, bevel 2 and interval 1 the points are (5,36),
            // (15,36), (17,38), (15,40), (5,40), (3,38). Both ends narrow to a point at y =
            // DigitalHeight - BevelWidth, SegmentInterval inside the bevel corner.
            Points.Add(new Point(DigitalParam.SegmentThickness + DigitalParam.SegmentInterval,DigitalParam.DigitalHeight- DigitalParam.SegmentThickness  ));
            Points.Add(new Point(DigitalParam.DigitalWidth-DigitalParam.SegmentThickness-DigitalParam.SegmentInterval,DigitalParam.DigitalHeight-DigitalParam.SegmentThickness ));
            Points.Add(new Point(DigitalParam.DigitalWidth-DigitalParam.BevelWidth-DigitalParam.SegmentInterval, DigitalParam.DigitalHeight-DigitalParam.BevelWidth ));
            Points.Add(new Point(DigitalParam.DigitalWidth - DigitalParam.BevelWidth*2-DigitalParam.SegmentInterval, DigitalParam.DigitalHeight  ));
            Points.Add(new Point(DigitalParam.BevelWidth * 2 + DigitalParam.SegmentInterval, DigitalParam.DigitalHeight  ));
            Points.Add(new Point(DigitalParam.BevelWidth + DigitalParam.SegmentInterval, DigitalParam.DigitalHeight - DigitalParam.BevelWidth ));
        }
    }
}
