/*
 * Text editor cell. Once the template is applied, the cell becomes the DataContext of its
 * "Content" part and binds TextBox.Text to its own Text. It also carries numeric constraint
 * properties with defaults: DoubleLength 2, EnableNull true, Range null and ValueType Double. This
 * class only stores these constraints; it never reads them. OnIsEditingChanged is empty, so
 * editing state has no effect here beyond the base class.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    public class DataGridTextCell : DataGridCellEditor
    {
        static DataGridTextCell()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridTextCell), new FrameworkPropertyMetadata(typeof(DataGridTextCell)));
        }

        /// <summary>
        /// The number of decimal places, with a default of 2.
        /// </summary>
        [Bindable(true), Description("获取或设置小数位长度"), Category("数值约束")]
        public int DoubleLength { get => (int)GetValue(DoubleLengthProperty); set => SetValue(DoubleLengthProperty, value); }

        /// <summary>
        /// 是否可为空
        /// </summary>
        [Bindable(true), Description("获取或设置是否可为null"), Category("数值约束")]
        public bool EnableNull { get => (bool)GetValue(EnableNullProperty); set => SetValue(EnableNullProperty, value); }

        /// <summary>
        /// 最小值和最大值的范围
        /// </summary>
        [TypeConverter(typeof(IntRangeTypeConverter))]
        [Bindable(true), Description("获取或设置取消范围,格式为:Minimum,Maximum,IsInterval(可省略,默认闭区间);即最小值,最大值,是否开区间"),
         Category("数值约束")]
        public Range Range { get => (Range)GetValue(RangeProperty); set => SetValue(RangeProperty, value); }
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }
        /// <summary>
        /// ValueType here names a type with a Double member, and its default is ValueType.Double.
        /// </summary>
        [Bindable(true), Description("获取或设置数值类型"), Category("数值约束")]
        public ValueType ValueType { get => (ValueType)GetValue(ValueTypeProperty); set => SetValue(ValueTypeProperty, value); }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Content.DataContext = this;
            // TextBox.Text binds two-way by default and updates its source on LostFocus. Typed
            // text therefore reaches Text when the inner box loses focus.
            Content.SetBinding(TextBox.TextProperty, new Binding(nameof(Text)));
        }

        public static readonly DependencyProperty DoubleLengthProperty = DependencyProperty.Register(nameof(DoubleLength), typeof(int), typeof(DataGridTextCell), new PropertyMetadata(2));
        public static readonly DependencyProperty EnableNullProperty = DependencyProperty.Register(nameof(EnableNull), typeof(bool), typeof(DataGridTextCell), new PropertyMetadata(true));
        /// <summary>
        /// IntRangeTypeConverter turns a XAML string into a Range. With no value set, Range stays
        /// null.
        /// </summary>
        public static readonly DependencyProperty RangeProperty = DependencyProperty.Register(nameof(Range), typeof(Range), typeof(DataGridTextCell), new PropertyMetadata(null));
        /// <summary>
        /// Text uses plain metadata, so an outer binding on Text is one-way unless that binding
        /// sets its own Mode.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(DataGridTextCell), new PropertyMetadata(null));
        public static readonly DependencyProperty ValueTypeProperty = DependencyProperty.Register(nameof(ValueType), typeof(ValueType), typeof(DataGridTextCell), new PropertyMetadata(ValueType.Double));
        /// <summary>
        /// This override is empty, so IsEditing changes have no effect on this cell beyond the base
        /// class handling.
        /// </summary>
        public override void OnIsEditingChanged()
        {

        }

    }
}
