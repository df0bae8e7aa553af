/*
 * Base for one segment shape. The constructor stores the DigitalParam and at once calls the
 * subclass's SetPoints, which fills Points in the digit's coordinate box. DrawGeometry later turns
 * those points into a GeometryDrawing in a given brush. Points are computed only once, so new
 * parameters need new segment objects.
 */
using GALRETRA.UI.CSS.Controls.LedDigital.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    ///<summary>
    /// LED笔画段（抽象）
    ///</summary>
    internal abstract class Segment : ISegment
    {
        #region 属性和构造

        /// <summary>
        /// 多边形点集合
        /// </summary>
        public List<Point> Points { get; } = new List<Point>();

        /// <summary>
        /// DigitalParam is set before the virtual SetPoints call, because the subclass overrides
        /// read it before their own constructor bodies have run.
        /// </summary>
        public Segment(DigitalParam dp)
        {
            DigitalParam = dp;
            SetPoints();
        }

        #endregion 属性和构造

        #region 需要子类实现

        /// <summary>
        /// 设置点
        /// </summary>
        protected abstract void SetPoints();

        #endregion 需要子类实现

        #region 绘制单个段

        /// <summary>
        /// led数字参数
        /// </summary>
        public DigitalParam DigitalParam { get; }

        /// <summary>
        /// 绘制几何形状
        /// </summary>
        /// <param name="brush">画笔</param>
        /// <returns>绘制后的几何图形</returns>
        public GeometryDrawing DrawGeometry(Brush brush)
        {
            GeometryDrawing result = null;
            // Two or more points make a closed, filled polygon starting at Points[0]. The first
            // LineSegment returns to that start point with zero length, and closing the figure
            // joins the last point to the first. The brush is cloned, so a null brush throws.
            if (Points.Count > 1)
            {
                result = new GeometryDrawing()
                {
                    Brush = brush.Clone(),
                    Geometry = new PathGeometry()
                    {
                        Figures = new PathFigureCollection()
                        {
                            new PathFigure()
                            {
                                IsClosed=true,
                                IsFilled=true,
                                Segments=new PathSegmentCollection( 
                                Points.ConvertAll<LineSegment>(i=>new LineSegment(i,true)) ),
                                StartPoint=Points[0]
                            }
                        },
                    }
                };
                return result;
            }
            else if (Points.Count == 1)
            {
                // A single point is the centre of a square of side SegmentThickness with corner
                // radii BevelWidth. For example, centre (10, 11), thickness 4 and bevel 2 give x 8
                // to 12 and y 9 to 13, fully rounded.
                result = new GeometryDrawing()
                {
                    Brush = brush.Clone(),
                    Geometry = new RectangleGeometry(
                        new Rect(new Point(Points[0].X - DigitalParam.SegmentThickness / 2,
                           Points[0].Y - DigitalParam.SegmentThickness / 2)
                        , new Size(DigitalParam.SegmentThickness, DigitalParam.SegmentThickness))
                        , DigitalParam.BevelWidth, DigitalParam.BevelWidth)
                };
                return result;
            }
            // With no points the result stays null.
            return result;
        }

        #endregion 绘制单个段
    }
}
