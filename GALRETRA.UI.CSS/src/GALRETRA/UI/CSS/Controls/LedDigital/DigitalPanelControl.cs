/*
 * A WPF control that lays out DigitalCount DigitalControl children in the WrapPanel template part
 * LayoutRoot and spreads its Value over them. DrawDigitals creates the children, and they are
 * added to the panel when the template is applied or DigitalCount changes. DisplayData splits
 * Value into one string per digit, joining a digit with the point after it, and right-aligns the
 * pieces. DigitalParam and Foreground changes are handed to the existing children, which redraw
 * themselves, while Value changes only reassign each child's Value.
 */
using GALRETRA.UI.CSS.Controls.LedDigital.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GALRETRA.UI.CSS.Controls.LedDigital
{
    [TemplatePart(Name = "LayoutRoot", Type = typeof(WrapPanel))]
    [Description("数字面板控件")]
    public class DigitalPanelControl : Control
    {
        public DigitalPanelControl()
        {
        }

        static DigitalPanelControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DigitalPanelControl), new FrameworkPropertyMetadata(typeof(DigitalPanelControl)));
        }

        #region 依赖属性

        /// <summary>
        /// Defaults to four digits. Zero or a negative count creates no children.
        /// </summary>
        public static readonly DependencyProperty DigitalCountProperty =
            DependencyProperty.Register("DigitalCount", typeof(int), typeof(DigitalPanelControl),
            new PropertyMetadata(4, OnDigitalCountPropertyChanged));

        /// <summary>
        /// 数字个数
        /// </summary>
        [Bindable(true)]
        [Description("获取或设置容器中LED的个数")]
        [Category("公共")]
        public int DigitalCount
        {
            get { return (int)GetValue(DigitalCountProperty); }
            set { SetValue(DigitalCountProperty, value); }
        }

        /// <summary>
        /// The same DigitalParam object is given to every child, both in DrawDigitals and on
        /// change.
        /// </summary>
        public static readonly DependencyProperty DigitalParamProperty =
            DependencyProperty.Register("DigitalParam", typeof(DigitalParam), typeof(DigitalPanelControl),
                new PropertyMetadata(new DigitalParam(2, 40, 20, 2, 5), OnDigitalParamPropertyChanged));

        /// <summary>
        /// LED参数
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
        /// Not two-way by default, unlike the child's Value. Null sets every digit to null.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(string), typeof(DigitalPanelControl),
                new PropertyMetadata(null, OnValuePropertyChanged));

        /// <summary>
        /// 值
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [Description("获取或设显示的值")]
        [Category("公共")]
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        #endregion

        #region 依赖属性改变事件

        /// <summary>
        /// LED个数改变
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnDigitalCountPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DigitalPanelControl control = d as DigitalPanelControl;
            if (control == null)
                return;
            // Without a template the old children are only dropped, and OnApplyTemplate later
            // builds and adds the new ones. With a template, the panel is emptied and refilled
            // with the new children, and the current Value is shown on them.
            control.digitalList.Clear();
            GC.Collect();
            if (control.LayoutRoot != null)
            {
                control.LayoutRoot.Children.Clear();
                control.DrawDigitals();
                foreach (var item in control.digitalList)
                {
                    control.LayoutRoot.Children.Add(item);
                }
                control.DisplayData();
            }
        }

        /// <summary>
        /// LED参数改变
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnDigitalParamPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as DigitalPanelControl;
            if (control == null)
                return;
            foreach (var item in control.digitalList)
            {
                // Each child's own change handler resizes the child and rebuilds its segments, so
                // nothing is redrawn here.
                item.DigitalParam = (DigitalParam)e.NewValue;
            }
        }

        /// <summary>
        /// 值的改变
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as DigitalPanelControl;
            if (control == null)
                return;
            control.DisplayData();


        }
        #endregion

        #region 私有变量
        /// <summary>
        /// Led数字
        /// </summary>
        private readonly List<DigitalControl> digitalList = new List<DigitalControl>();

        /// <summary>
        /// 根面板
        /// </summary>
        private WrapPanel LayoutRoot;
        #endregion

        #region 重写OnApplyTemplate
        /// <summary>
        /// 加载模板
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            {
                // The template must supply a WrapPanel named LayoutRoot whenever DigitalCount is
                // above zero. A missing part is null and the Add below throws on it, and a part of
                // another type fails the cast.
                this.LayoutRoot = this.GetChildControl<WrapPanel>("LayoutRoot");

                DrawDigitals();
                foreach (var item in digitalList)
                {
                    LayoutRoot.Children.Add(item);
                }
                DisplayData();
            }
        }
        /// <summary>
        /// 获取控件
        /// </summary>
        /// <typeparam name="T">控件类型</typeparam>
        /// <param name="controlName">控件命名</param>
        /// <returns>控件</returns>
        protected T GetChildControl<T>(string controlName) where T : DependencyObject
        {
            return (T)this.GetTemplateChild(controlName);
        }
        #endregion

        #region 属性改变
        /// <summary>
        /// 属性改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property.Name == "Foreground")
            {
                for (int i = 0; i < digitalList.Count; i++)
                {
                    // Each child then rebuilds its drawings in the new brush through its own
                    // Foreground handling.
                    digitalList[i].Foreground = (System.Windows.Media.Brush)e.NewValue;
                }
            }
        }
        #endregion

        #region 显示数据
        /// <summary>
        /// 将值转化为单个数字的字符List
        /// </summary>
        /// <returns>值转化后的集合</returns>
        private List<string> ConvertStringToSingleDigitalCharList()
        {
            // Walks the string once. A digit directly followed by '.' becomes one piece and the
            // point is skipped, and any other character stands alone. For example, "12.5" gives
            // "1", "2.", "5". ".5" gives ".", "5", and the lone "." matches no DigitalData table
            // entry, so that digit keeps its previous pattern. "" gives an empty list.
            char[] charArray = Value.ToCharArray();
            List<string> result = new List<string>();
            for (int i = 0; i < charArray.Length; i++)//循环段码集合
            {
                // The last character has no successor to test, so it is added alone. A point after
                // a digit in the last place never reaches here, because the pair before it already
                // consumed it.
                if (i == charArray.Length - 1)
                {
                    result.Add(charArray[i].ToString());
                }
                else if (charArray[i] >= '0' && charArray[i] <= '9' && charArray[i + 1] == '.')//判断本段和下一段并且下一段为小数点的情况
                {
                    result.Add(charArray[i].ToString() + ".");
                    i++;
                }
                else
                {
                    result.Add(charArray[i].ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// 显示数字
        /// </summary>
        private void DisplayData()
        {
            //字符串不为空
            if (Value != null)
            {
                List<string> displayValueList = ConvertStringToSingleDigitalCharList();//将需要显示的值转化为单个的数字字符
                // With more pieces than digits, only the leading pieces are shown. For example,
                // four digits and "123456" display "1", "2", "3", "4".
                if (digitalList.Count < displayValueList.Count)//如果面板容器的个数小于需要显示的个数
                {
                    for (int i = 0; i < digitalList.Count; i++)
                    {
                        digitalList[i].Value = displayValueList[i];
                    }
                }
                else
                {
                    // Otherwise the pieces are right-aligned and the leading digits are set to
                    // null, which DigitalData shows as the None pattern. For example, four digits
                    // and "12.5" give the pieces "1", "2.", "5". Digit 0 gets null, and digits 1
                    // to 3 get pieces 0 to 2 through the offset i - 4 + 3.
                    for (int i = 0; i < digitalList.Count - displayValueList.Count; i++)
                    {
                        digitalList[i].Value = null;
                    }
                    for (int i = digitalList.Count - displayValueList.Count; i < digitalList.Count; i++)
                    {
                        digitalList[i].Value = displayValueList[i - digitalList.Count + displayValueList.Count];
                    }
                }
            }
            else
            {
                // Null Value clears every digit. An empty string reaches the branch above with no
                // pieces and has the same effect.
                for (int i = 0; i < digitalList.Count; i++)
                {
                    digitalList[i].Value = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// 绘制数码管
        /// </summary>
        private void DrawDigitals()
        {
            // Only builds the list; callers add the children to LayoutRoot and then call
            // DisplayData. Each child takes the panel's DigitalParam, Foreground and a fixed
            // Padding at creation.
            digitalList.Clear();
            GC.Collect();
            for (int i = 0; i < DigitalCount; i++)
            {
                digitalList.Add(new DigitalControl()
                {
                    DigitalParam = DigitalParam,
                    Foreground = Foreground,
                    Padding = new Thickness(0, 3, 1, 3)

                });
            }
        }
    }
}
