/*
 * Abstract base for editors that sit inside DataGrid cells. OnApplyTemplate takes the template
 * part named "Content" and wires the focus and mouse handlers. A double click records the editor
 * in the static EditingCell field, sets IsEditing to true and focuses the editor. Losing focus
 * sets IsEditing back to false, and so does a left mouse-up on any cell or editor whenever
 * keyboard focus is not inside the recorded editor. Every change of IsEditing is forwarded to the
 * subclass through OnIsEditingChanged.
 */
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.CSS
{
    [TemplatePart(Name = "Content")]
    public abstract class DataGridCellEditor : Control
    {
        static DataGridCellEditor()
        {
            // The last argument is handledEventsToo, so the check still runs when a cell or an
            // inner control has already handled the mouse-up. The handler is registered for both
            // DataGridCell and DataGridCellEditor.
            EventManager.RegisterClassHandler(typeof(DataGridCell), DataGridCell.MouseLeftButtonUpEvent,
               new MouseButtonEventHandler(OnAnyMouseLeftButtonDownThunk), true);
            EventManager.RegisterClassHandler(typeof(DataGridCellEditor), DataGridCell.MouseLeftButtonUpEvent,
              new MouseButtonEventHandler(OnAnyMouseLeftButtonDownThunk), true);
        }

        /// <summary>
        /// 内容布局
        /// </summary>
        public Control Content { get; set; }

        public bool IsEditing { get => (bool)GetValue(IsEditingProperty); set => SetValue(IsEditingProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // GetChildControl returns null when the template has no part named "Content". The
            // subclasses shown use Content straight after this call, so their templates need that
            // part.
            Content = GetChildControl<Control>("Content");
            // LostFocus is a bubbling routed event, so this handler also runs when an element
            // inside the editor loses focus.
            LostFocus += DataGridCellEditor_LostFocus;
            MouseDoubleClick += DataGridCellEditor_MouseDoubleClick;
            FocusableChanged += DataGridCellEditor_FocusableChanged;
        }

        /// <summary>
        /// 获取子控件
        /// </summary>
        /// <typeparam name="TTarget"></typeparam>
        /// <param name="controlName"></param>
        /// <returns></returns>
        protected TTarget GetChildControl<TTarget>(string controlName) where TTarget : DependencyObject
        {
            // The "as" cast returns null both for a missing part and for a part of another type.
            return GetTemplateChild(controlName) as TTarget;
        }

        /// <summary>
        /// Editing of the tracked editor ends whenever neither that editor nor anything inside it
        /// holds focus at the time of the click.
        /// </summary>
        private static void OnAnyMouseLeftButtonDownThunk(object sender, MouseButtonEventArgs e)
        {
            //判断当前单元格是否被编辑并且失去焦点
            if(EditingCell!=null)
            if (!EditingCell.IsKeyboardFocusWithin && !(Keyboard.FocusedElement is DataGridCell) || !EditingCell.IsKeyboardFocusWithin)
                {
                    // The two-part condition above holds exactly when keyboard focus is not within
                    // EditingCell, whichever element holds focus.
                    if (EditingCell.IsEditing)
                        EditingCell.IsEditing = false;
                }
        }

        /// <summary>
        /// The default is false. Every change of value goes through OnIsEditingPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty IsEditingProperty = DependencyProperty.Register("IsEditing", typeof(bool), typeof(DataGridCellEditor), new PropertyMetadata(false, OnIsEditingPropertyChanged));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DataGridCellEditor), new PropertyMetadata(false));
        /// <summary>
        /// Called on every change of IsEditing, after the new value is stored.
        /// </summary>
        public abstract void OnIsEditingChanged();

        /// <summary>
        /// 当前编辑的单元格
        /// </summary>
        private static DataGridCellEditor EditingCell;
        /// <summary>
        /// The cast to dynamic binds at run time to the OnIsEditingChanged override of the actual
        /// subclass.
        /// </summary>
        private static void OnIsEditingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((dynamic)d).OnIsEditingChanged();

        /// <summary>
        /// Runs when Focusable changes, not when focus arrives. At that moment it opens the
        /// ComboBox that FindVisualChild returns, but only if this control already has focus.
        /// </summary>
        private void DataGridCellEditor_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            //控件获得焦点时打开下拉列表
            if (this.IsFocused)
            {
                var cb = this.FindVisualChild<ComboBox>();
                if(cb!=null)
                cb.IsDropDownOpen = true;
            }
        }

        private void DataGridCellEditor_LostFocus(object sender, RoutedEventArgs e)
        {
            IsEditing = false;
        }

        /// <summary>
        /// There is a single static slot, so double-clicking another editor replaces the one that
        /// the class handler watches.
        /// </summary>
        private void DataGridCellEditor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            //记录当前正在编辑的单元格
            EditingCell = this;
            IsEditing = true;
            this.Focus();
        }
    }
}
