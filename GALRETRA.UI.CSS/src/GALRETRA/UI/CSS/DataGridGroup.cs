/*
 * Lets the user group a DataGrid by dragging its column headers onto a strip of chips, and keeps
 * the grid's GroupDescriptions matched to that strip. Static class handlers on
 * DataGridColumnHeader and Window track the pressed header, the pointer movement and the release.
 * The grid's ColumnHeaderDragDelta ends a column-reorder drag once the pointer is over the group
 * area and hands the drag to this control. A release inside the area adds a DataGridGroupItemData
 * to GroupHeaders, and that change starts a rebuild of one PropertyGroupDescription per chip, each
 * labelled through DataGridGroupNameConverter. Drag state is held in static fields, so all
 * instances share one drag at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using GALRETRA.UI.Utility;
using System.ComponentModel;
using System.IO;
using System.Windows.Data;
using System.Windows.Controls.Primitives;
using GALRETRA.UI.CSS.Utilities;
using GALRETRA.UI.CSS.Controls.DataGrid;
using System.Windows.Input;
using System.Windows.Shapes;
using GALRETRA.UI.CSS.Utilitys;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// DataGrid分组组件
    /// </summary>
    [TemplatePart(Name = "PART_Expander", Type = typeof(Expander))]
    public class DataGridGroup : ItemsControl
    {
        /// <summary>
        /// One grouping chip: the column's header and the binding taken from that column, whose
        /// path names the property to group on.
        /// </summary>
        public class DataGridGroupItemData
        {
            public Binding Binding { get; set; }
            public object Header { get; set; }

            /// <summary>
            /// Null when no binding could be taken from the column; the drag-delta handler ignores
            /// headers with a null path.
            /// </summary>
            public String Path
            {
                get
                {
                    return Binding?.Path.Path;
                }
            }

        }

        /// <summary>
        /// Attached to any ItemsControl; each new non-null GroupStyle set through it is appended to
        /// that control's GroupStyle collection.
        /// </summary>
        public static readonly DependencyProperty AppendGroupStyleProperty;
        /// <summary>
        /// Read from the owner grid when DataGridOwner is assigned; false collapses this control.
        /// </summary>
        public static readonly DependencyProperty CanDataGridGroupProperty;
        public static readonly DependencyProperty DataGridOwnerProperty;
        /// <summary>
        /// Column indexes that are grouped as soon as DataGridOwner is assigned, in the given
        /// order.
        /// </summary>
        public static readonly DependencyProperty DefaultGroupColumnIndexsProperty;
        public static readonly DependencyProperty DefaultIsExpandedProperty;
        /// <summary>
        /// True from the moment a header drag is taken over until TryGroup ends it; TryGroup only
        /// adds a chip while it is true.
        /// </summary>
        public static readonly DependencyProperty IsDraggingProperty;
        public static readonly DependencyProperty IsExpanderAllProperty;
        public static readonly DependencyProperty RefrushCommandProperty;
        public static readonly DependencyProperty TipTextVisibilityProperty;

        /// <summary>
        /// Header under the last left press, shared by every instance; TryDragGroup builds the
        /// adorner from it and TryGroup clears it.
        /// </summary>
        private static DataGridColumnHeader CurrentHeader;
        /// <summary>
        /// Floating copy of the dragged element drawn over the window root; each CreateAdorner call
        /// replaces it.
        /// </summary>
        private DataGridDragGroupAdorner dragAdorner;
        private Expander PART_Expander;
        /// <summary>
        /// Keyed by binding path, so a column that is already grouped is not taken over as a drag
        /// again; it is cleared and refilled together with the grid's descriptions.
        /// </summary>
        private readonly Dictionary<string, PropertyGroupDescription> GroupDescriptionMap = new Dictionary<string, PropertyGroupDescription>();

        /// <summary>
        /// The class handlers pass handledEventsToo = true, so they still run when another handler
        /// has already marked the mouse event handled.
        /// </summary>
        static DataGridGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridGroup), new FrameworkPropertyMetadata(typeof(DataGridGroup)));
            AppendGroupStyleProperty = DependencyProperty.RegisterAttached("AppendGroupStyle",
                                        typeof(GroupStyle), typeof(DataGridGroup), new PropertyMetadata(new PropertyChangedCallback(AppendGroupStyleChanged)));

            CanDataGridGroupProperty = DependencyProperty.RegisterAttached("CanDataGridGroup",
                                        typeof(bool), typeof(DataGridGroup), new PropertyMetadata(false));

            DataGridOwnerProperty = DependencyProperty.Register("DataGridOwner",
                                        typeof(DataGrid), typeof(DataGridGroup), new PropertyMetadata(new PropertyChangedCallback(OnDataGridOwnerPropertyChanged)));

            DefaultGroupColumnIndexsProperty = DependencyProperty.RegisterAttached("DefaultGroupColumnIndexs",
                                        typeof(int[]), typeof(DataGrid), new PropertyMetadata());

            DefaultIsExpandedProperty = DependencyProperty.RegisterAttached("DefaultIsExpanded",
                                        typeof(bool), typeof(DataGridGroup), new PropertyMetadata(true));

            IsDraggingProperty = DependencyProperty.Register("IsDragging",
                                        typeof(bool), typeof(DataGridGroup), new PropertyMetadata(false));

            IsExpanderAllProperty = DependencyProperty.RegisterAttached("IsExpanderAll",
                                        typeof(bool), typeof(DataGridGroup), new PropertyMetadata(false));

            RefrushCommandProperty = DependencyProperty.Register("RefrushCommand",
                                        typeof(ICommand), typeof(DataGridGroup), new PropertyMetadata());

            TipTextVisibilityProperty = DependencyProperty.Register("TipTextVisibility",
                typeof(Visibility), typeof(DataGridGroup), new PropertyMetadata(Visibility.Visible));

            EventManager.RegisterClassHandler(typeof(DataGridColumnHeader), UIElement.PreviewMouseLeftButtonDownEvent,
                 new MouseButtonEventHandler(OnMouseButtonEventHandler), true);

            EventManager.RegisterClassHandler(typeof(DataGridColumnHeader), UIElement.PreviewMouseLeftButtonUpEvent,
                 new MouseButtonEventHandler(OnMouseButtonEventHandler), true);

            // Handlers at Window level see the release and movement anywhere in the window, so a
            // drag can end outside both the grid and this control.
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseLeftButtonUpEvent,
                 new MouseButtonEventHandler(OnMouseButtonEventHandler), true);

            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseMoveEvent,
                 new MouseEventHandler(OnWindowMouseMove), true);

            // Static commands shared by all instances; the command parameter must be an element
            // that sits inside the grouped rows' VirtualizingStackPanel.
            FoldAll = new RelayCommand<object>(DoFoldAll);
            ExpandAll = new RelayCommand<object>(DoExpandAll);
        }
        public DataGridGroup()
        {
            // ItemsSource is bound to this control's own GroupHeaders, so each displayed item is
            // one chip.
            Binding binding = new Binding("GroupHeaders") { Source = this };
            this.SetBinding(ItemsSourceProperty, binding);
            RemoveCommand = new RelayCommand<DataGridGroupItemData>(DoRemoveCommand);
            // Can run only while at least one chip is shown.
            RefrushCommand = new RelayCommand(DoRefrushCommand, () => { return this.Items.Count > 0; });
            // The callback removes every group description and rebuilds them from GroupHeaders in
            // order, so the grid's group nesting follows the chip order; headers without a binding
            // are skipped.
            DelayReGroup = new DelayNotification<bool>((value) =>
            {
                if(DataGridOwner != null)
                {
                    // Clearing both first keeps GroupDescriptionMap and the grid's descriptions
                    // one-to-one.
                    DataGridOwner.Items.GroupDescriptions.Clear();
                    GroupDescriptionMap.Clear();
                    foreach(var groupHeader in GroupHeaders)
                    {
                        if (groupHeader.Binding != null)
                        {
                            PropertyGroupDescription group = new PropertyGroupDescription(groupHeader.Path,
                                new DataGridGroupNameConverter(groupHeader.Binding.Converter, groupHeader.Header, groupHeader.Binding.StringFormat));
                            GroupDescriptionMap.Add(groupHeader.Path, group);
                            DataGridOwner.Items.GroupDescriptions.Add(group);
                        }
                    }
                }

            }, false, 300, invoking: true)
            {
                IsForceRefrush = false
            };
            // Every addition or removal of a chip, whether from a drop, RemoveCommand or the
            // default indexes, reaches the rebuild through this handler.
            GroupHeaders.CollectionChanged += GroupHeaders_CollectionChanged;
        }
        /// <summary>
        /// Its bool value carries no meaning; the handler only flips it so that each collection
        /// change becomes a new value.
        /// </summary>
        private readonly DelayNotification<bool> DelayReGroup;
        /// <summary>
        /// 当前选中的DataGridGroup
        /// </summary>
        public static DataGridGroup CurrentDataGridGroup { get; private set; }

        /// <summary>
        /// Rebuilt on every left press over any DataGridColumnHeader, even when no drag follows.
        /// </summary>
        public static DataGridGroupItemData CurrentDataGridGroupItemData { get; private set; }

        /// <summary>
        /// 展开所有
        /// </summary>
        public static RelayCommand<object> ExpandAll { get; set; }

        /// <summary>
        /// 折叠所有
        /// </summary>
        public static RelayCommand<object> FoldAll { get; set; }

        /// <summary>
        /// 当前选中都DataGridGroupItem
        /// </summary>
        public DataGridGroupItem CurrentDataGridGroupItem { get; private set; }

        public DataGrid DataGridOwner
        {
            get { return (DataGrid)GetValue(DataGridOwnerProperty); }
            set { SetValue(DataGridOwnerProperty, value); }
        }

        public bool IsDragging
        {
            get { return (bool)GetValue(IsDraggingProperty); }
            set { SetValue(IsDraggingProperty, value); }
        }

        /// <summary>
        /// 是否正在拖拽这个Header子项
        /// 拖拽时会打开Expand
        /// </summary>
        public bool IsDraggingItem { get; private set; }

        /// <summary>
        /// 鼠标是否在此控件的范围内
        /// MouseUp时反馈的e.Handed总是false，所以只能通过这个判断鼠标是否还停留在GroupControl的范围内
        /// </summary>
        public bool IsMouseOverDirectly
        {
            get
            {
                // Hit-tests the pointer against this control's own bounds in its own coordinates;
                // with ActualWidth 300 and ActualHeight 40, a pointer at (120, 55) is outside.
                return new Rect(0, 0, this.ActualWidth, this.ActualHeight).Contains(Mouse.GetPosition(this));
            }
        }
        
        /// <summary>
        /// The order of this collection is the nesting order of the grid's groups.
        /// </summary>
        public DispatcherObservableCollection<DataGridGroupItemData> GroupHeaders { get; set; } = new DispatcherObservableCollection<DataGridGroupItemData>();


        /// <summary>
        /// 刷新
        /// </summary>
        public ICommand RefrushCommand
        {
            get { return (ICommand)GetValue(RefrushCommandProperty); }
            set { SetValue(RefrushCommandProperty, value); }
        }

        /// <summary>
        /// 删除组
        /// </summary>
        public RelayCommand<DataGridGroupItemData> RemoveCommand { get; set; }

        /// <summary>
        /// 是否显示提示文本
        /// </summary>
        public Visibility TipTextVisibility
        {
            get { return (Visibility)GetValue(TipTextVisibilityProperty); }
            set { SetValue(TipTextVisibilityProperty, value); }
        }
        public static GroupStyle GetAppendGroupStyle(ItemsControl obj)
        {
            return (GroupStyle)obj.GetValue(AppendGroupStyleProperty);
        }
        public static bool GetCanDataGridGroup(DataGrid obj)
        {
            return (bool)obj.GetValue(CanDataGridGroupProperty);
        }
        [System.ComponentModel.TypeConverter(typeof(ArrayTypeConverter<int>))]
        public static int[] GetDefaultGroupColumnIndexs(DataGrid obj)
        {
            return (int[])obj.GetValue(DefaultGroupColumnIndexsProperty);
        }
        public static bool GetDefaultIsExpanded(DataGrid obj)
        {
            return (bool)obj.GetValue(DefaultIsExpandedProperty);
        }
        public static bool GetIsExpanderAll(DataGrid obj)
        {
            return (bool)obj.GetValue(IsExpanderAllProperty);
        }
        public static void SetAppendGroupStyle(ItemsControl obj, GroupStyle style)
        {
            obj.SetValue(AppendGroupStyleProperty, style);
        }

        public static void SetCanDataGridGroup(DataGrid obj, bool value)
        {
            obj.SetValue(CanDataGridGroupProperty, value);
        }
        [System.ComponentModel.TypeConverter(typeof(ArrayTypeConverter<int>))]
        public static void SetDefaultGroupColumnIndexs(DataGrid obj, int[] value)
        {
            obj.SetValue(DefaultGroupColumnIndexsProperty, value);
        }
        public static void SetDefaultIsExpanded(DataGrid obj, bool value)
        {
            obj.SetValue(DefaultIsExpandedProperty, value);
        }
        public static void SetIsExpanderAll(DataGrid obj, bool value)
        {
            obj.SetValue(IsExpanderAllProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // TryDragGroup uses PART_Expander without a null check, so the template has to provide
            // it.
            PART_Expander = this.GetChildControl<Expander>("PART_Expander");
        }

        protected T GetChildControl<T>(string controlName) where T : DependencyObject
        {
            return GetTemplateChild(controlName) as T;
        }

        /// <summary>
        /// Throws when attached to anything other than an ItemsControl; a null new value adds
        /// nothing.
        /// </summary>
        private static void AppendGroupStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = d as ItemsControl;
            if (c == null)
            {
                throw new InvalidOperationException("Can only add GroupStyle to ItemsControl");
            }

            if (e.NewValue is GroupStyle groupStyle)
            {
                c.GroupStyle.Add(groupStyle);
            }
        }

        private static void DoExpandAll(object expander)
        {
            SetExpandStatue(expander, true);
        }

        private static void DoFoldAll(object expander)
        {
            SetExpandStatue(expander, false);
        }

        /// <summary>
        /// Runs when the owner grid is set. It applies CanDataGridGroup to Visibility, hooks
        /// column-header dragging and groups the DefaultGroupColumnIndexs columns. Any exception is
        /// logged and not passed back into the property system.
        /// </summary>
        private static void OnDataGridOwnerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                DataGridGroup dgg = (DataGridGroup)d;
                if (e.NewValue is DataGrid dg)
                {
                    dgg.Visibility = GetCanDataGridGroup(dg) ? Visibility.Visible : Visibility.Collapsed;
                    // Position is relative to this control, so any Y below ActualHeight counts,
                    // including points above its top edge; with a height of 40, Y = 25 hands the
                    // drag over.
                    dg.ColumnHeaderDragDelta += (object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e1) =>
                    {
                        Point tPoint = Mouse.GetPosition(dgg);
                        if (tPoint.Y < dgg.ActualHeight && CurrentDataGridGroupItemData.Path != null)
                        {
                            // A column that is already grouped stays a plain reorder drag.
                            if (dgg.GroupDescriptionMap.ContainsKey(CurrentDataGridGroupItemData.Path) == false)
                            {
                                // The synthetic left-button-up and the canceled DragCompleted end
                                // the grid's own header drag before this control takes it over.
                                dg.RaiseEvent(new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left)
                                {
                                    RoutedEvent = UIElement.PreviewMouseLeftButtonUpEvent
                                                         });
                                dg.RaiseEvent(new System.Windows.Controls.Primitives.DragCompletedEventArgs(0, 0, true));
                                e1.Handled = true;
                                // From here on, the Window move and release handlers are routed to
                                // this instance.
                                CurrentDataGridGroup = dgg;
                                dgg.TryDragGroup();
                            }
                        }
                    };


                    // Default groups go straight into the grid as well as into GroupHeaders; the
                    // rebuild that the GroupHeaders addition starts later replaces them with
                    // equivalent descriptions.
                    int[] columnIndexs = GetDefaultGroupColumnIndexs(dgg.DataGridOwner);
                    if (!columnIndexs.IsEmpty())
                    {
                        dgg.TipTextVisibility = Visibility.Collapsed;
                        foreach (int columnIndex in columnIndexs)
                        {
                            // Indexes that are not below the column count are skipped; with 4
                            // columns, index 3 is used and index 4 is ignored.
                            if (dgg.DataGridOwner.Columns.Count > columnIndex)
                            {
                                DataGridGroupItemData item = new DataGridGroupItemData()
                                {
                                    Header = dgg.DataGridOwner.Columns[columnIndex].Header,
                                    Binding = dgg.DataGridOwner.Columns[columnIndex].ToBingding()
                                };
                                // A column whose binding cannot be taken gets no chip and no
                                // group.
                                if (item.Binding != null)
                                {
                                    dgg.GroupHeaders.Add(item);
                                    PropertyGroupDescription groupDescription = new PropertyGroupDescription(item.Path,
                                                               new DataGridGroupNameConverter(item.Binding.Converter, item.Header, item.Binding.StringFormat));
                                    dgg.GroupDescriptionMap.Add(item.Path, groupDescription);
                                    dg.Items.GroupDescriptions.Add(groupDescription);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                AppLog.ShellLogger.Error(e1);
            }
        }

        /// <summary>
        /// Shared handler for press and release on column headers and for release on any Window. A
        /// press on a header records that header and its grouping data for a possible drag. A
        /// release on a header clears CurrentHeader.
        /// </summary>
        private static void OnMouseButtonEventHandler(object sender, MouseButtonEventArgs e)
        {
            if (sender is DataGridColumnHeader element)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    CurrentHeader = element;
                    CurrentDataGridGroupItemData = new DataGridGroupItemData()
                    {
                        Header = CurrentHeader.Column.Header,
                        Binding = CurrentHeader.Column.ToBingding()
                    };
                }
                else if (e.LeftButton == MouseButtonState.Released)
                {
                    CurrentHeader = null;
                }
            }
            else if (sender is DataGridGroupItem item)
            {
                CurrentDataGridGroup = item.FindParent<DataGridGroup>();
                if (CurrentDataGridGroup != null)
                {
                    CurrentDataGridGroup.IsDraggingItem = e.LeftButton == MouseButtonState.Pressed;
                    CurrentDataGridGroup.CreateAdorner(item);
                    CurrentDataGridGroup.CurrentDataGridGroupItem = item;
                }
            }
            else
            {
                // A release at Window level ends a drag in progress; TryGroup decides from the
                // pointer position whether it becomes a chip, and a column that is already grouped
                // is left alone.
                if (CurrentDataGridGroup != null)
                {
                    if (!CurrentDataGridGroup.GroupDescriptionMap.ContainsKey(CurrentDataGridGroupItemData.Path))
                    {
                        CurrentDataGridGroup.TryGroup();
                    }

                }
            }
        }

        /// <summary>
        /// Forwards every pointer move in any window to the group that currently owns a drag; does
        /// nothing while no drag is active.
        /// </summary>
        private static void OnWindowMouseMove(object sender, MouseEventArgs e)
        {
            CurrentDataGridGroup?.OnDragging(e);
        }

        /// <summary>
        /// Virtualized groups only create their Expanders once they scroll into view or their
        /// parents open. The method therefore re-checks after 50 ms on the UI thread until no
        /// Expander named "Expander" under the panel differs from the target state.
        /// </summary>
        private static void SetExpandStatue(object expander, bool IsExpanded)
        {
            // Parameters that are not DependencyObjects are ignored.
            if (expander is DependencyObject dependencyObject)
            {
                dependencyObject.FindParent<DataGrid>();
                // The nearest VirtualizingStackPanel above the parameter limits which Expanders
                // are changed.
                VirtualizingStackPanel vsp = dependencyObject.FindParent<VirtualizingStackPanel>();
                if (vsp != null)
                {
                    var childs = vsp.FindVisualChilds<Expander>();
                    // Recursion stops once every Expander named "Expander" under the panel already
                    // matches the requested state.
                    if (childs.Any(i => i.Name == "Expander" && i.IsExpanded != IsExpanded))//这里有判断一下，等于当前状态的Expander就不需要修改啦
                    {
                        if (!childs.IsEmpty())
                        {
                            foreach (Expander ex in childs)
                            {
                                if (ex.Name == "Expander")
                                {
                                    ex.IsExpanded = IsExpanded;
                                }
                            }
                        }
                        System.Threading.Tasks.Task.Run(() =>
                        {
                            System.Threading.Thread.Sleep(50);
                            // The retry is posted back to the UI thread because it touches
                            // Expanders; the worker thread only waits.
                            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                SetExpandStatue(expander, IsExpanded);
                            });
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Builds the drag image from a XAML round-trip copy, because the live element stays in its
        /// own tree and a UIElement can have only one visual parent.
        /// </summary>
        private void CreateAdorner(ContentControl element)
        {
            var root = RootElementFinder.FindRoot(this);

            ContentControl adornerOwner = XamlReader.Parse(XamlWriter.Save(element)) as ContentControl;
            // The copy has no layout yet, so its size is taken from the source's ActualWidth and
            // ActualHeight.
            adornerOwner.Width = element.ActualWidth;
            adornerOwner.Height = element.ActualHeight;
            if (element.Content is UIElement ui)
            {
                // Element content is cloned as well, and DataContext is set explicitly so that
                // bindings in the cloned content resolve against the same data.
                object t = XamlReader.Parse(XamlWriter.Save(element.Content));//clone content
                adornerOwner.Content = t;
                adornerOwner.DataContext = element.DataContext;
            }
            else
            {
                // Content that is not an element, such as a header string, is shared as it is.
                adornerOwner.Content = element.Content;
            }
                
            adornerOwner.Opacity = 0.8;
            adornerOwner.BorderThickness = new Thickness(1);
            dragAdorner = new DataGridDragGroupAdorner(root, adornerOwner);
        }
        /// <summary>
        /// Removing the same descriptions and adding them back makes the view group again, for
        /// example after item values have changed; skipped when the grid has no items or no groups.
        /// </summary>
        private void DoRefrushCommand()
        {
            if (!DataGridOwner.Items.IsEmpty && DataGridOwner.Items.GroupDescriptions.Count > 0)
            {
                List<GroupDescription> groupDescriptions = DataGridOwner.Items.GroupDescriptions.ToList();
                DataGridOwner.Items.GroupDescriptions.Clear();
                DataGridOwner.Items.GroupDescriptions.AddRange(groupDescriptions);
            }
        }

        /// <summary>
        /// Removes one chip and its description. The chip's path must be in GroupDescriptionMap, or
        /// the indexer throws. Removing it from GroupHeaders also schedules the full rebuild, while
        /// the direct removal shows the change at once.
        /// </summary>
        private void DoRemoveCommand(DataGridGroupItemData obj)
        {
            GroupHeaders.Remove(obj);
            PropertyGroupDescription group = GroupDescriptionMap[obj.Path];
            GroupDescriptionMap.Remove(obj.Path);
            DataGridOwner?.Items.GroupDescriptions.Remove(group);
            if (GroupDescriptionMap.IsEmpty())
            {
                TipTextVisibility = Visibility.Visible;
            }
        }

        private void GroupHeaders_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            DelayReGroup.Value = !DelayReGroup.Value;
        }

        /// <summary>
        /// Shows the adorner only while the pointer is inside this control; leaving detaches the
        /// copy, and coming back attaches it again.
        /// </summary>
        private void OnDragging(MouseEventArgs e)
        {
            if (dragAdorner != null)
            {
                if (IsMouseOverDirectly)
                {
                    dragAdorner.Attach();
                    UIElement root = RootElementFinder.FindRoot(this);
                    dragAdorner.Visibility = Visibility.Visible;
                    Point dragPosition = e.GetPosition(root);
                    // A chip being moved keeps its vertical position and follows the pointer only
                    // along X, so it slides within the strip.
                    if (IsDraggingItem)
                    {
                        dragAdorner.MousePosition = new Point(dragPosition.X, dragAdorner.MousePosition.Y);
                    }
                    else
                    {
                        // A dragged header is centred on the pointer: for a 100×30 copy with the
                        // pointer at (200, 50), the top-left corner goes to (150, 35).
                        dragPosition.Offset(-dragAdorner.ActualWidth / 2, -dragAdorner.ActualHeight / 2);
                        dragAdorner.MousePosition = dragPosition;
                    }

                    dragAdorner.InvalidateVisual();
                }
                else
                {
                    dragAdorner.Detatch();
                }
            }
        }

        /// <summary>
        /// IsDragging guards this so that repeated drag-delta events set up the drag only once. The
        /// method opens PART_Expander so the drop area is visible, then builds the adorner from
        /// CurrentHeader.
        /// </summary>
        private void TryDragGroup()
        {
            if (!IsDragging)
            {
                IsDragging = true;
                if (PART_Expander.IsExpanded == false)
                {
                    PART_Expander.IsExpanded = true;
                }
                CreateAdorner(CurrentHeader);
            }
        }

        /// <summary>
        /// Called on release. It adds the dragged column as a chip only when the release is inside
        /// this control during a drag; in every case it removes the adorner and resets the shared
        /// drag state so the next press starts fresh.
        /// </summary>
        private void TryGroup()
        {
            if (IsMouseOverDirectly && IsDragging)
            {

                // Adding the chip is enough, because the collection change rebuilds the grid's
                // groups.
                GroupHeaders.Add(CurrentDataGridGroupItemData);
                TipTextVisibility = Visibility.Collapsed;
            }
            dragAdorner?.Detatch();
            CurrentHeader = null;
            CurrentDataGridGroup = null;
            IsDragging = false;
        }
    }

    /// <summary>
    /// 可拖拽添加分组中的单元格
    /// </summary>
    public class DataGridGroupItem : ContentControl
    {
        public DataGrid DataGridOwner
        {
            get { return (DataGrid)GetValue(DataGridOwnerProperty); }
            set { SetValue(DataGridOwnerProperty, value); }
        }
        public static readonly DependencyProperty DataGridOwnerProperty =
            DependencyProperty.Register("DataGridOwner", typeof(DataGrid), typeof(DataGridGroupItem), new PropertyMetadata(null));
    }

    /// <summary>
    /// Produces the text shown for each group: the column header followed by the group's value in
    /// brackets.
    /// </summary>
    internal class DataGridGroupNameConverter : IValueConverter
    {
        public DataGridGroupNameConverter(IValueConverter valueConverter, object header,string stringFormat)
        {
            this.ValueConvert = valueConverter;
            this.Header = header;
            this.StringFormat = stringFormat;
        }

        /// <summary>
        /// Column的Header
        /// </summary>
        public object Header { get; }

        public string StringFormat { get; }

        /// <summary>
        /// Column的Converter
        /// </summary>
        public IValueConverter ValueConvert { get;}

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // StringFormat is applied first, so a column converter receives the already formatted
            // string. Example: Header "Qty", StringFormat "{0:N0}", no converter, value 1500 in
            // en-US culture gives "Qty : [1,500]".
            if (!StringFormat.IsEmpty())
            {
                value = string.Format(StringFormat, value);
            }
            return string.Format("{0} : [{1}]", Header, ValueConvert == null? value : ValueConvert.Convert(value, targetType, parameter, culture));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Shows each row's 1-based position in the grid's current item order.
    /// </summary>
    public class DataGridIndexColumn : DataGridColumn
    {
        public DataGridIndexColumn()
        {
            Header = "序号";
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            throw new NotImplementedException();
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // Only cells hosted in a DataGridRow get a number; any other cell gets no element.
            if (cell.FindParent<DataGridRow>() != null)
            {
                // IndexOf follows the order of the view, including its sorting and grouping, so
                // the third listed item shows 3.
                return new TextBlock()
                {
                    Text = (DataGridOwner.Items.IndexOf(dataItem) + 1).ToString(),
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Padding = new Thickness(5, 0, 5, 0)
                };
            }

            return null;

        }
    }
}
