/*
 * Editor cell built on a ComboBox, for picking from a list or typing a value. Once the template is
 * applied, the cell becomes the DataContext of its "Content" part and binds that part's Text,
 * ItemsSource, SelectedItem and ItemTemplate to its own properties of the same names. The cell is
 * only a pass-through: outer bindings set the properties here and the inner ComboBox shows them.
 * Edits made in the ComboBox flow back into these properties.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// tag下拉框
    /// 下拉选择值，及输入值
    /// </summary>
    public class DataGridComboBoxCell : DataGridCellEditor
    {
        static DataGridComboBoxCell()
        {
            // The default style key lets the theme style for this type supply the template that
            // holds the "Content" part.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridComboBoxCell), new FrameworkPropertyMetadata(typeof(DataGridComboBoxCell)));
        }
        /// <summary>
        /// 下拉列表数据源
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            {
                return (IEnumerable)GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }
        /// <summary>
        /// 下拉列表的模板
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get
            {
                return (DataTemplate)GetValue(ItemTemplateProperty);
            }
            set
            {
                SetValue(ItemTemplateProperty, value);
            }
        }
        /// <summary>
        /// 选中的值
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return GetValue(SelectedItemProperty);
            }
            set
            {
                SetValue(SelectedItemProperty, value);
            }
        }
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
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Making the cell the DataContext lets the path-only bindings below resolve against
            // the cell's own properties.
            Content.DataContext = this;
            // Content is later cast to ComboBox, so the "Content" part must be a ComboBox. Both
            // ComboBox.Text and Selector.SelectedItem bind two-way by default in WPF, so typed
            // text and picks return to Text and SelectedItem.
            Content.SetBinding(ComboBox.TextProperty, new Binding(nameof(Text)));
            Content.SetBinding(ComboBox.ItemsSourceProperty, new Binding(nameof(ItemsSource)));
            // After these bindings, the inner SelectedItem is assigned directly from the cell's
            // current value.
            Content.SetBinding(ComboBox.SelectedItemProperty, new Binding(nameof(SelectedItem)));
            Content.SetBinding(ComboBox.ItemTemplateProperty, new Binding(nameof(ItemTemplate)));
            ((ComboBox)Content).SelectedItem = SelectedItem;
        }

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGridComboBoxCell), new PropertyMetadata(null));
        /// <summary>
        /// The metadata default is null, so the ComboBox uses its default item display unless
        /// ItemTemplate is set.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(nameof(ItemTemplate), typeof(DataTemplate), typeof(DataGridComboBoxCell), new PropertyMetadata(null));
        /// <summary>
        /// BindsTwoWayByDefault lets an outer binding on SelectedItem receive picks without setting
        /// Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(DataGridComboBoxCell), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Text uses plain metadata, so an outer binding on Text is one-way unless that binding
        /// sets its own Mode.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(DataGridComboBoxCell), new PropertyMetadata(null));

        /// <summary>
        /// This override is empty, so IsEditing changes have no effect on this cell beyond the base
        /// class handling.
        /// </summary>
        public override void OnIsEditingChanged()
        {

        }
    }
}
