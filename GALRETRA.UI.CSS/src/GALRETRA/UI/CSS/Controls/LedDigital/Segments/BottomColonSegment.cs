/*
 * The lower colon dot: one centre point that Segment draws as a rounded square, placed at
 * DigitalHeight minus the upper dot's height.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 下冒号
    /// </summary>
    internal sealed class BottomColonSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp"></param>
        public BottomColonSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, height 40 and thickness 4 this is (10, 30 - 1) = (10, 29), the mirror
            // of the upper dot at (10, 11) about y 20.
            Points.Add(new Point(DigitalParam.DigitalWidth / 2, 3 * DigitalParam.DigitalHeight / 4 - DigitalParam.SegmentThickness / 4));
        }
    }
}
