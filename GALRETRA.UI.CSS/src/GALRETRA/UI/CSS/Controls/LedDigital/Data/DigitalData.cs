/*
 * Holds one drawing per segment of a single digit and lights or dims them for a short text value.
 * DisplayDigital turns the text into a DigitalType pattern through a fixed table. SetDigitalType
 * then walks the public properties by reflection, reads each property's name as a DigitalType
 * member, and sets that drawing's brush opacity to 1 or 0.1. DigitalControl fills the drawings
 * before it calls DisplayDigital.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Data
{
    /// <summary>
    /// 数码管（8笔画）数据
    /// </summary>
    internal class DigitalData
    {
        #region 数据

        /// <summary>
        /// Private field, so the reflection loops over public properties never see it. Holds the
        /// SolidColorBrush objects that SetDigitalType put in place of the brushes it was given, so
        /// each segment's brush is replaced only on the first call.
        /// </summary>
        private readonly HashSet<Brush> ownBrushes = new HashSet<Brush>();//本实例创建的画刷

        public GeometryDrawing BottomColonSegment { get; set; }//下冒号

        public GeometryDrawing BottomLeftSegment { get; set; }

        public GeometryDrawing BottomRightSegment { get; set; }

        public GeometryDrawing BottomSegment { get; set; }

        public GeometryDrawing DotSegment { get; set; }

        public GeometryDrawing MiddleSegment { get; set; }

        public GeometryDrawing TopColonSegment { get; set; }//上冒号

        public GeometryDrawing TopLeftSegment { get; set; }

        public GeometryDrawing TopRightSegment { get; set; }

        public GeometryDrawing TopSegment { get; set; }


        #endregion 数据

        #region 静态变量

        /// <summary>
        /// 字符串对应的数码管类型
        /// </summary>
        private static readonly Dictionary<string, DigitalType> StringDigitalTypeDic = new Dictionary<string, DigitalType>()
          {
              {" ",DigitalType.None },
              { "0",DigitalType._0 },
              { "1",DigitalType._1 },
              { "2",DigitalType._2 },
              { "3",DigitalType._3 },
              { "4",DigitalType._4 },
              { "5",DigitalType._5 },
              { "6",DigitalType._6 },
              { "7",DigitalType._7 },
              { "8",DigitalType._8 },
              { "9",DigitalType._9 },
              { "0.",DigitalType._0_ },
              { "1.",DigitalType._1_ },
              { "2.",DigitalType._2_ },
              { "3.",DigitalType._3_ },
              { "4.",DigitalType._4_ },
              { "5.",DigitalType._5_ },
              { "6.",DigitalType._6_ },
              { "7.",DigitalType._7_ },
              { "8.",DigitalType._8_ },
              { "9.",DigitalType._9_ },
              {":",DigitalType.TopColonSegment | DigitalType.BottomColonSegment},
              {"：",DigitalType.TopColonSegment | DigitalType.BottomColonSegment},
              {"-",DigitalType.MiddleSegment}
          };
        #endregion 静态变量

        #region 方法

        /// <summary>
        /// 显示数字
        /// </summary>
        /// <param name="value">字符串</param>
        public void DisplayDigital(string value)
        {
            // Null and empty both become " ", which maps to DigitalType.None. Both ':' and the
            // full-width '：' map to the two colon segments. Any other key missing from the table,
            // such as "A" or ".", leaves every brush as the last call set it.
            if (string.IsNullOrEmpty(value))
            {
                value = " ";
            }
            if (StringDigitalTypeDic.ContainsKey(value))
            {
                SetDigitalType(StringDigitalTypeDic[value]);
            }
        }

        /// <summary>
        /// 设置数码管数字
        /// </summary>
        /// <param name="digital">数码管类型</param>
        private void SetDigitalType(DigitalType digital)
        {
            // Properties whose value is not a GeometryDrawing, including ones still null, are
            // skipped. Each of the rest must be named exactly like a DigitalType member, since
            // Enum.Parse throws on any other name.
            foreach (var item in this.GetType().GetProperties())
            {
                var pv = item.FastGetValue(this) as GeometryDrawing;
                if (pv != null)
                {
                    DigitalType itemType = (DigitalType)Enum.Parse(typeof(DigitalType), item.Name);
                    var sb = pv.Brush as SolidColorBrush;
                    if (sb != null)
                    {
                        // A brush is replaced unless this instance created it for this segment.
                        if (!ownBrushes.Contains(sb))
                        {
                            pv.Brush = new SolidColorBrush(sb.Color);
                            ownBrushes.Add(pv.Brush);
                        }

                    }
                    // A segment is lit only when all of its bits are in the pattern. For ":" the
                    // pattern is TopColonSegment | BottomColonSegment, so both colon drawings get
                    // 1, and any segment whose bits are not all in that value gets 0.1. Non-solid
                    // brushes are kept and dimmed in place.
                    pv.Brush.Opacity = ((digital & itemType) == itemType) ? 1 : 0.1;
                }
            }
        }
        #endregion 方法

    }
}
