/*
 * The upper colon dot: one centre point that Segment draws as a rounded square.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    /// <summary>
    /// 上冒号
    /// </summary>
    internal sealed class TopColonSegment : Segment
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dp"></param>
        public TopColonSegment(Data.DigitalParam dp) : base(dp)
        {
        }

        /// <summary>
        /// 设置点
        /// </summary>
        protected override void SetPoints()
        {
            // With width 20, height 40 and thickness 4 this is (10, 10 + 1) = (10, 11).
            Points.Add(new Point(DigitalParam.DigitalWidth / 2, DigitalParam.DigitalHeight / 4 + DigitalParam.SegmentThickness / 4));
        }
    }
}
