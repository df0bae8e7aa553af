/*
 * A WPF control that draws one segmented digit, with its dot and colon, as its Background brush
 * and shows the single symbol in Value. Building runs in a fixed order. SetSegmentsData creates
 * one segment object per single-segment DigitalType member from DigitalParam. DrawSegments turns
 * each into a GeometryDrawing in Foreground and stores them in a new DigitalData,
 * AddSegmentsToPanel groups those drawings into Background, and DisplayDigital lights the pattern
 * for Value. A DigitalParam change reruns the whole chain and resizes the control, a Foreground
 * change reruns it from DrawSegments, and a Value change only relights the existing drawings.
 */
using GALRETRA.UI.CSS.Controls.LedDigital.Data;
using GALRETRA.UI.CSS.Controls.LedDigital.Segments;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GALRETRA.UI.CSS.Controls.LedDigital
{
    /// <summary>
    /// 数字显示器【含小数点】控件
    /// </summary>
    ///
    /// <example> 添加名称空间定义 xmlns:css="clr-namespace:GALRETRA.UI.CSS.Controls;assembly=GALRETRA.UI.CSS"
    /// <code>
    /// &lt;css:DigitalControl DigitalParam = "{Binding DigitalParam}"  Value = "{Binding Value}" /&gt;
    ///
    /// </code>
    /// </example>
    public class DigitalControl : Control
    {
        public DigitalControl()
        {
        }

        #region 自定义属性
        /// <summary>
        /// Led数字参数
        /// </summary>
        [Bindable(true)]
        [Description("获取或设置数字参数")]
        [Category("公共")]

        public DigitalParam DigitalParam
        {
            get { return (DigitalParam)GetValue(DigitalParamProperty); }
            set { SetValue(DigitalParamProperty, value); }
        }


        /// <summary>
        /// The default is one DigitalParam object created with the metadata and used by every
        /// control that sets none. Any new value resizes the control and rebuilds every segment.
        /// </summary>
        public static readonly DependencyProperty DigitalParamProperty =
            DependencyProperty.Register("DigitalParam", typeof(DigitalParam), typeof(DigitalControl),
                new PropertyMetadata(new DigitalParam(2, 40, 20, 2, 5), OnDigitalParamPropertyChanged));

        /// <summary>
        /// Led值
        /// </summary>
        [Bindable(true)]
        [Description("获取或设置LED值")]
        [Category("公共")]
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Binds two-way by default. A value set while no DigitalData exists yet is only stored,
        /// and it is shown when the first build runs.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
             DependencyProperty.Register("Value", typeof(string), typeof(DigitalControl),
                 new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChanged));
        #endregion

        /// <summary>
        /// 静态构造器
        /// </summary>
        static DigitalControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DigitalControl), new FrameworkPropertyMetadata(typeof(DigitalControl)));
        }

        #region 私有成员
        /// <summary>
        /// LED段字典集（单个段包含一个多边形集合）
        /// </summary>
        private readonly Dictionary<DigitalType, ISegment> digitalSegmentDic = new Dictionary<DigitalType, ISegment>();

        /// <summary>
        /// 8个笔画的数字数据
        /// </summary>
        private DigitalData digitalData;

        #endregion

        /// <summary>
        /// 应用模板
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Segments must exist before DrawSegments looks them up, and DisplayDigital needs the
            // DigitalData that DrawSegments returns, so these steps cannot be reordered.
            SetSegmentsData();

            digitalData = DrawSegments();

            AddSegmentsToPanel();

            digitalData.DisplayDigital(Value);

            // Sets Width and Height from DigitalParam and runs the three build steps above a
            // second time with the same parameters.
            OnSizePropertyChanged();


        }
        /// <summary>
        /// 获取控件
        /// </summary>
        /// <typeparam name="T">控件类型</typeparam>
        /// <param name="controlName">控件命名</param>
        /// <returns>控件</returns>
        protected T GetChildControl<T>(string controlName) where T : DependencyObject
        {
            // Returns null when the template has no part of that name, and throws
            // InvalidCastException when the part is not a T.
            return (T)GetTemplateChild(controlName);
        }

        /// <summary>
        /// 属性改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // A Foreground change redraws the segments in the new brush and shows Value again; the
            // segment points are not recomputed.
            if (e.Property.Name == "Foreground")
            {
                SetAllSegmentsColor();
            }
        }

        /// <summary>
        /// Led参数改变
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        static void OnDigitalParamPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DigitalControl control = d as DigitalControl;
            if (control == null)
            {
                return;
            }
            // Runs whether or not the template is applied, since building needs only DigitalParam,
            // Foreground and Value.
            control.OnSizePropertyChanged();
        }

        /// <summary>
        /// Led值改变
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DigitalControl control = d as DigitalControl;
            if (control == null)
                return;
            // digitalData stays null until the template is applied or DigitalParam changes, so a
            // value set earlier is only stored.
            control.digitalData?.DisplayDigital(control.Value);
        }

        /// <summary>
        /// 添加所有笔段到面板上
        /// </summary>
        private void AddSegmentsToPanel()
        {
            // All drawings go into one DrawingGroup painted through a DrawingBrush, so the digit
            // is the control's Background rather than child elements. Each rebuild makes a new
            // group and a new brush.
            DrawingGroup drawinggroup = new DrawingGroup();
            DrawingBrush drawingbrush = new DrawingBrush(drawinggroup);

            foreach (var item in digitalData.GetType().GetProperties())
            {
                drawinggroup.Children.Add((GeometryDrawing)item.FastGetValue(digitalData));
            }

            Background = drawingbrush;
        }

        /// <summary>
        /// 绘制单个笔段
        /// </summary>
        /// <param name="segment">段</param>
        /// <returns>绘制的图形</returns>
        private GeometryDrawing DrawSegment(ISegment segment)
        {
            return segment.DrawGeometry(Foreground);
        }

        /// <summary>
        /// 绘制所有笔段
        /// </summary>
        /// <returns>数字数据结构</returns>
        private DigitalData DrawSegments()
        {
            DigitalData result = new DigitalData();

            foreach (var item in result.GetType().GetProperties())
            {
                // The property name is parsed into its DigitalType member and used as the key into
                // digitalSegmentDic. A property with no registered segment makes the lookup throw
                // KeyNotFoundException.
                item.FastSetValue(result, DrawSegment(digitalSegmentDic[(DigitalType)Enum.Parse(typeof(DigitalType), item.Name)]));
            }
            return result;
        }

        /// <summary>
        /// 尺寸改变
        /// </summary>
        private void OnSizePropertyChanged()
        {
            //Led的宽高
            this.Width = DigitalParam.DigitalWidth;
            // These are overwritten from DigitalParam on every parameter change, so a Width or
            // Height set on the control itself lasts only until then.
            this.Height = DigitalParam.DigitalHeight;

            SetSegmentsData();

            digitalData = DrawSegments();

            AddSegmentsToPanel();

            digitalData.DisplayDigital(Value);
        }

        /// <summary>
        /// 设置所有图形段颜色
        /// </summary>
        private void SetAllSegmentsColor()
        {
            // Does nothing before the first build. The existing segment objects are reused, so
            // only the brush changes, not the geometry.
            if (digitalData != null)
            {
                digitalData = DrawSegments();

                AddSegmentsToPanel();

                digitalData.DisplayDigital(Value);
            }
        }

        /// <summary>
        /// 设置所有段图数据
        /// </summary>
        private void SetSegmentsData()
        {
            foreach (var item in (DigitalType[])Enum.GetValues(typeof(DigitalType)))
            {
                // Skips None and every member whose name holds an underscore, such as _0 and _0_,
                // which leaves the single-segment members. A member with no class of the same name
                // in the Segments namespace is dropped by the null check below.
                if (item != DigitalType.None && !Enum.GetName(typeof(DigitalType), item).Contains("_"))
                {
                    // Type.GetType with a name that is not assembly-qualified searches only the
                    // calling assembly and mscorlib, so the segment classes must live in this
                    // assembly.
                    Type type = Type.GetType(string.Format("GALRETRA.UI.CSS.Controls.LedDigital.Segments.{0}", item));
                    if (type != null)
                    {
                        if (!digitalSegmentDic.ContainsKey(item))
                        {
                            // The constructor receives DigitalParam and computes its points at
                            // once, so replacing the entries is what makes new parameters take
                            // effect.
                            digitalSegmentDic.Add(item, (ISegment)Activator.CreateInstance(type, DigitalParam));
                        }
                        else
                        {
                            digitalSegmentDic[item] = (ISegment)Activator.CreateInstance(type, DigitalParam);
                        }
                    }
                }
            }
        }

    }
}
