/*
 * Adds a per-column filter drop-down to a WPF DataGrid, built as a ComboBox placed in a column and
 * tied to that column through DataGridColumn. Once its template is applied, each instance finds
 * its DataGrid, joins a static per-grid list, and listens to the grid's default collection view;
 * changes there reach SetFilters after a delay, which builds a typed IFilter from the first row's
 * column value and infers which of the check, range and search chromes to show. When a filter
 * raises OnFilter, Filt() installs FilterCallBack on the view, so every row is tested against all
 * active filters of the grid with AND, accepted rows are counted through Index, and paged grids
 * then defer to their page model. Private static events carry CanFilter, FilterType, visibility
 * and clear requests to every instance, and each reacts only to its own grid or column. The grid's
 * attached CanFilter must be true for filters to be built or toggle buttons shown.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    ///     Step 1a) Using this custom control in a XAML file that exists in the current project.
    ///     Add this XmlNamespace attribute to the root element of the markup file where it is
    ///     to be used:
    ///     xmlns:MyNamespace="clr-namespace:GALRETRA.UI.CSS"
    ///     Step 1b) Using this custom control in a XAML file that exists in a different project.
    ///     Add this XmlNamespace attribute to the root element of the markup file where it is
    ///     to be used:
    ///     xmlns:MyNamespace="clr-namespace:GALRETRA.UI.CSS;assembly=GALRETRA.UI.CSS"
    ///     You will also need to add a project reference from the project where the XAML file lives
    ///     to this project and Rebuild to avoid compilation errors:
    ///     Right click on the target project in the Solution Explorer and
    ///     "Add Reference"->"Projects"->[Browse to and select this project]
    ///     Step 2)
    ///     Go ahead and use your control in the XAML file.
    ///     <MyNamespace:DataGridFilter />
    /// </summary>
    [TemplatePart(Name = "ClearButton", Type = typeof (Button))]
    [TemplatePart(Name = "checkChrome", Type = typeof (UIElement))]
    [TemplatePart(Name = "rangeChrome", Type = typeof (UIElement))]
    [TemplatePart(Name = "searchChrome", Type = typeof (UIElement))]
    [TemplatePart(Name = "ItemsControl", Type = typeof (ItemsControl))]
    public class DataGridFilter : ComboBox, INotifyPropertyChanged
    {
        /// <summary>
        /// Registry of filters per grid, shared by every instance. All filters listed for a grid
        /// are combined with AND when a row is tested, and ClearAll walks this list. The grids are
        /// held weakly, so a closed grid and its filters are still collected.
        /// </summary>
        private static readonly ConditionalWeakTable<DataGrid, List<DataGridFilter>> DataGridFilterMap =
            new ConditionalWeakTable<DataGrid, List<DataGridFilter>>();

        /// <summary>
        /// Set at the start of each Filt(object) call and cleared when the row counter reaches
        /// Count; SetFilters does nothing while it is true, so a collection change during a filter
        /// pass does not rebuild the filter.
        /// </summary>
        private bool isFilting;

        /// <summary>
        /// Shared by all instances and created by the first one. The Index setter pushes (grid,
        /// index) into it and its callback raises FiltedCountChanged with the index plus one, so
        /// Index -1 reports 0 rows and Index 4 reports 5.
        /// </summary>
        private static DelayNotification<Tuple<DataGrid, int>> filterCountNotify;

        /// <summary>
        /// Attached to the DataGrid, false by default. A change raises CanFilterChanged, which
        /// makes each filter of that grid rerun DataGrid_CollectionChanged(null, null).
        /// </summary>
        public static readonly DependencyProperty CanFilterProperty =
            DependencyProperty.RegisterAttached("CanFilter", typeof (bool), typeof (DataGridFilter),
                new PropertyMetadata(false, OnCanFilterPropertyChanged));


        /// <summary>
        /// Collapsed by default; set from the column's FilterType by ToggleButton_Click and by the
        /// SetVisibility broadcast.
        /// </summary>
        public static readonly DependencyProperty ContentVisibilityProperty =
            DependencyProperty.Register("ContentVisibility", typeof (Visibility), typeof (DataGridFilter),
                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Changing it wires the filter to the owning grid's collection view, at once or on Loaded.
        /// </summary>
        public static readonly DependencyProperty DataGridColumnProperty =
            DependencyProperty.Register("DataGridColumn", typeof (DataGridColumn), typeof (DataGridFilter),
                new PropertyMetadata(default(DataGridColumn), OnDataGridColumnPropertyChanged));

        /// <summary>
        /// Attached to the grid; written by CreatDescription and emptied by ClearAll.
        /// </summary>
        public static readonly DependencyProperty FilterDescriptionProperty =
            DependencyProperty.RegisterAttached("FilterDescription", typeof (string), typeof (DataGridFilter),
                new PropertyMetadata(null));

        /// <summary>
        /// Attached to a column; a flags value whose Enable bits are OR-ed in by SetFilters and
        /// tested by SetChromeVisibility. A change is broadcast through FilterTypeChanged.
        /// </summary>
        public static readonly DependencyProperty FilterTypeProperty =
            DependencyProperty.RegisterAttached("FilterType", typeof (FilterType), typeof (DataGridFilter),
                new PropertyMetadata(FilterType.None, OnFilterTypePropertyChanged));

        /// <summary>
        /// Attached to the grid and set to Visible when a toggle button is clicked while the grid
        /// has items.
        /// </summary>
        public static readonly DependencyProperty FilterVisibilityProperty =
            DependencyProperty.RegisterAttached("FilterVisibility", typeof (Visibility), typeof (DataGridFilter),
                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Mirrors the IFilter's own IsFilte through Filter_IsFilteChanged; Filt(object) only
        /// consults filters whose value here is true.
        /// </summary>
        public static readonly DependencyProperty IsFilteProperty = DependencyProperty.Register(
            "IsFilte", typeof (bool),
            typeof (DataGridFilter), new PropertyMetadata(false));

        /// <summary>
        /// Setting it subscribes ToggleButton_Click to the button's Click.
        /// </summary>
        public static readonly DependencyProperty ToggleButtonProperty =
            DependencyProperty.Register("ToggleButton", typeof (ToggleButton), typeof (DataGridFilter),
                new PropertyMetadata(default(ToggleButton), OnToggleButtonPropertyChanged));

        static DataGridFilter()
        {
            // Makes the control look up a theme style keyed by DataGridFilter instead of
            // ComboBox's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (DataGridFilter),
                new FrameworkPropertyMetadata(typeof (DataGridFilter)));

            // The last argument true makes the handler run even for events already marked handled,
            // so focusing any text box inside the control activates its window.
            EventManager.RegisterClassHandler(typeof (DataGridFilter), UIElement.PreviewGotKeyboardFocusEvent,
                new KeyboardFocusChangedEventHandler(OnPreviewGotKeyboardFocus), true);
            // One static command for all instances; its parameter picks the grid to clear.
            ClearCommand = new RelayCommand<DataGrid>(DoClearCommand);
        }

        /// <summary>
        /// Raised by OnCanFilterPropertyChanged; each instance's handler is added in the
        /// constructor.
        /// </summary>
        private static event Action<DataGrid, bool> CanFilterChanged;

        private static event Action<DataGridColumn, FilterType> FilterTypeChanged;

        private static event FilterVisibilityChangedHandler OnFilterVisibilityChanged;

        /// <summary>
        /// Raised by the shared filterCountNotify with the number of accepted rows.
        /// </summary>
        public static event Action<DataGrid, int> FiltedCountChanged;

        /// <summary>
        /// Raised at the end of Filt() with whether this instance's filter is active, or false when
        /// it has none.
        /// </summary>
        public static event Action<DataGrid, bool> HasFilttingChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Cache from a row object to its column value after the converter, filled by
        /// GetColoumnValue and emptied only on a Reset change. Lookups use the row objects' own
        /// equality.
        /// </summary>
        private readonly ConcurrentDictionary<object, object> valueCoach = new ConcurrentDictionary<object, object>();

        /// <summary>
        /// Collection changes of the grid's view are passed into it and reach SetFilters through
        /// its callback.
        /// </summary>
        private readonly DelayNotification<NotifyCollectionChangedEventArgs> CollectionDelayChanged;
        private                   Button                                ClearButton;
        private                   UIElement                             checkChrome;
        /// <summary>
        /// Item count of the grid's ItemsSource, taken in SetFilters (not on Reset) and on sorting;
        /// Filt(object) compares the row position with it to spot the last row of a pass.
        /// </summary>
        private                   int                                   Count;
        /// <summary>
        /// Position of the row being tested in the current pass, raised by one per Filt(object)
        /// call and set back to -1 only when Index is set to -1.
        /// </summary>
        private                   int                                   _index = -1;

        /// <summary>
        /// Created on the first accepted row; its callback writes Index to the grid page as the
        /// effective count.
        /// </summary>
        private DelayNotification<bool> EffectiveCountDelay;


        private IFilter filter;

        /// <summary>
        /// Number of accepted rows minus one in the current pass, so -1 means none yet.
        /// </summary>
        private int        index = -1;
        private ItemsControl ItemsControl;
        private UIElement    rangeChrome;
        private UIElement    searchChrome;

        public DataGridFilter()
        {
            // Every collection change ends in SetFilters by way of this notifier, with the last
            // change args as its value.
            CollectionDelayChanged = new DelayNotification<NotifyCollectionChangedEventArgs>(SetFilters, false, 300, true)
            {
                IsForceRefrush = false
            };
            // These handlers hang off static events, so every instance gets every column's and
            // grid's events. Each handler only reacts to its own column or owner. They hold the
            // filter weakly and remove themselves once it is collected, so the static events do
            // not keep the filters of closed grids alive.
            var weakFilter = new WeakReference<DataGridFilter>(this);
            // Declared as null first so the lambda can refer to itself and unsubscribe.
            ClearFilterHandle onClearFilter = null;
            onClearFilter = targetDataGrid =>
            {
                if (weakFilter.TryGetTarget(out var dataGridFilter))
                {
                    dataGridFilter.DataGridStatistics_ClearFilterEvent(targetDataGrid);
                }
                else
                {
                    DataGridStatistics.ClearFilterEvent -= onClearFilter;
                }
            };
            DataGridStatistics.ClearFilterEvent += onClearFilter;

            Action<DataGridColumn, FilterType> onFilterTypeChanged = null;
            onFilterTypeChanged =
                (column, filterType) =>
                {
                    if (!weakFilter.TryGetTarget(out var dataGridFilter))
                    {
                        FilterTypeChanged -= onFilterTypeChanged;
                    }
                    else if (column == dataGridFilter.DataGridColumn)
                    {
                        // The toggle shows only when the column has a filter type and the grid
                        // allows filtering.
                        dataGridFilter.ToggleButton.Visibility = filterType != FilterType.None && GetCanFilter(dataGridFilter.DataGridOwner)
                            ? Visibility.Visible
                            : Visibility.Collapsed;
                    }
                };
            FilterTypeChanged += onFilterTypeChanged;

            FilterVisibilityChangedHandler onFilterVisibilityChanged = null;
            onFilterVisibilityChanged = dataGridOwner =>
            {
                if (!weakFilter.TryGetTarget(out var dataGridFilter))
                {
                    OnFilterVisibilityChanged -= onFilterVisibilityChanged;
                }
                else if (dataGridFilter.DataGridOwner == dataGridOwner)
                {
                    if (dataGridFilter.DataGridColumn != null)
                    {
                        // Each filter of the grid shows its content only if its own column has a
                        // filter type.
                        dataGridFilter.ContentVisibility = GetFilterType(dataGridFilter.DataGridColumn) == FilterType.None
                            ? Visibility.Collapsed
                            : Visibility.Visible;
                    }
                }
            };
            OnFilterVisibilityChanged += onFilterVisibilityChanged;
            Action<DataGrid, bool> onCanFilterChanged = null;
            onCanFilterChanged = (dataGrid, canFilter) =>
            {
                if (!weakFilter.TryGetTarget(out var dataGridFilter))
                {
                    CanFilterChanged -= onCanFilterChanged;
                }
                else if (dataGridFilter.DataGridOwner == dataGrid)
                {
                    // Null args leave the cache and Index as they are and just queue a SetFilters
                    // run.
                    dataGridFilter.DataGrid_CollectionChanged(null, null);
                }
            };
            CanFilterChanged += onCanFilterChanged;

            Action<DataGrid> onFilterReseting = null;
            onFilterReseting = (dataGrid) =>
            {
                if (!weakFilter.TryGetTarget(out var dataGridFilter))
                {
                    DataGridPageModel.FilterReseting -= onFilterReseting;
                }
                else if (dataGridFilter.DataGridOwner == dataGrid)
                {
                    // A page model reset starts a new count, which also resets the row position.
                    dataGridFilter.Index = -1;
                }
            };
            DataGridPageModel.FilterReseting += onFilterReseting;

            // Only the first instance creates the shared notifier; later ones reuse it.
            if (filterCountNotify == null)
            {
                filterCountNotify = new DelayNotification<Tuple<DataGrid, int>>(value =>
                {
                    FiltedCountChanged?.Invoke(value.Item1, value.Item2 + 1);
                }, false, 600, true)
                {
                    IsForceRefrush = false
                };
            }


        }

        /// <summary>
        /// Runs DoClearCommand for the DataGrid passed as parameter.
        /// </summary>
        public static RelayCommand<DataGrid> ClearCommand { get; set; }

        public Visibility ContentVisibility
        {
            get { return (Visibility) GetValue(ContentVisibilityProperty); }
            set { SetValue(ContentVisibilityProperty, value); }
        }

        public DataGridColumn DataGridColumn
        {
            get { return (DataGridColumn) GetValue(DataGridColumnProperty); }
            set { SetValue(DataGridColumnProperty, value); }
        }

        /// <summary>
        /// Set by OnApplyTemplate, by OnDataGridColumnPropertyChanged or by SetDataGridColuumn,
        /// each finding the nearest DataGrid above the control.
        /// </summary>
        public DataGrid DataGridOwner { get; private set; }

        /// <summary>
        /// Built once by SetFilters; the PropertyChanged event lets template bindings pick up the
        /// new filter.
        /// </summary>
        public IFilter Filter
        {
            get { return filter; }
            set
            {
                filter = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Filter"));
            }
        }

        /// <summary>
        /// Each set pushes the value to the shared count notifier, so the reported count follows
        /// every accepted row.
        /// </summary>
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                filterCountNotify.Value = new Tuple<DataGrid, int>(DataGridOwner, value);

                // -1 starts a new pass, so the row position is reset with it.
                if (value == -1)
                {
                    _index = -1;
                }
            }
        }

        public bool IsFilte
        {
            get { return (bool) GetValue(IsFilteProperty); }
            set { SetValue(IsFilteProperty, value); }
        }

        public ToggleButton ToggleButton
        {
            get { return (ToggleButton) GetValue(ToggleButtonProperty); }
            set { SetValue(ToggleButtonProperty, value); }
        }

        public static bool GetCanFilter(DataGrid obj)
        {
            return (bool) obj.GetValue(CanFilterProperty);
        }

        public static string GetFilterDescription(DataGrid obj)
        {
            return (string) obj.GetValue(FilterDescriptionProperty);
        }

        /// <summary>
        /// Returns null for a grid that no filter has registered with in OnApplyTemplate.
        /// </summary>
        public static IList<DataGridFilter> GetFilters(DataGrid dataGrid)
        {
            if (DataGridFilterMap.TryGetValue(dataGrid, out var filters))
            {
                return filters;
            }
            return null;
        }

        public static FilterType GetFilterType(DataGridColumn obj)
        {
            return (FilterType) obj.GetValue(FilterTypeProperty);
        }

        /// <summary>
        /// Win32 call that activates the top-level window with the given handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr hWnd);

        public static Visibility GetFilterVisibility(DataGrid obj)
        {
            return (Visibility) obj.GetValue(FilterVisibilityProperty);
        }

        public static void SetCanFilter(DataGrid obj, bool value)
        {
            obj.SetValue(CanFilterProperty, value);
        }

        public static void SetFilterDescription(DataGrid obj, string value)
        {
            obj.SetValue(FilterDescriptionProperty, value);
        }

        /// <summary>
        /// Lets XAML turn attribute text into a FilterType value for this attached property.
        /// </summary>
        [TypeConverter(typeof (FilterTypeTypeConverter))]
        public static void SetFilterType(DataGridColumn obj, FilterType value)
        {
            obj.SetValue(FilterTypeProperty, value);
        }

        public static void SetFilterVisibility(DataGrid obj, Visibility value)
        {
            obj.SetValue(FilterVisibilityProperty, value);
        }

        /// <summary>
        /// Row predicate for the whole grid: the row passes only if each active filter of the grid
        /// accepts its own column value, this instance included. Example with Count 3: from _index
        /// -1 the rows get positions 0, 1 and 2, and at 2 the test 3 &lt;= 3 ends the pass. With
        /// canSetIndex true, each accepted row also raises Index by one.
        /// </summary>
        public bool Filt(object obj, bool canSetIndex = true)
        {
            _index++;
            isFilting = true;

            // The first rejecting filter ends the loop, so the filters combine with AND.
            foreach (var filter in GetFilters(DataGridOwner).Where(i => i.IsFilte))
            {
                var result = filter.Filter.Filt(filter.GetColoumnValue(obj));
                if (result == false)
                {
                    // A rejected last row ends the pass too.
                    if (Count <= _index + 1)
                    {
                        isFilting = false;
                    }
                    return false;
                }
            }

            // An accepted last row ends the pass.
            if (Count <= _index + 1)
            {
                isFilting = false;
            }

            // Only when true is the row counted and the effective count pushed.
            if (canSetIndex)
            {
                Index++;

                if (EffectiveCountDelay == null)
                {
                    EffectiveCountDelay = new DelayNotification<bool>(value =>
                    {
                        DataGridPage.SetEffectiveCount(DataGridOwner, Index);
                    }, false, 300, true)
                    {
                        IsForceRefrush = false
                    };
                }


                // Flipping the value gives each accepted row a new value to push; the callback
                // ignores it and reads Index.
                EffectiveCountDelay.Value = !EffectiveCountDelay.Value;
            }
            return true;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template can be applied before the control is in a grid, in which case dataGrid
            // is null and the filter is not registered.
            DataGrid dataGrid = this.FindParent<DataGrid>();
            searchChrome = GetChildControl<UIElement>("searchChrome");
            rangeChrome = GetChildControl<UIElement>("rangeChrome");
            checkChrome = GetChildControl<UIElement>("checkChrome");
            ItemsControl = GetChildControl<ItemsControl>("ItemsControl");
            ClearButton = GetChildControl<Button>("ClearButton");
            // Stays hidden until the filter reports it is active, through Filter_IsFilteChanged1.
            ClearButton.Visibility = Visibility.Collapsed;
            SetChromeVisibility();
            if (dataGrid != null)
            {
                if (DataGridFilterMap.TryGetValue(dataGrid, out var filters))
                {
                    if (!filters.Contains(this))
                    {
                        // A new filter goes to the front of the list; Contains keeps a re-applied
                        // template from adding it twice.
                        filters.Insert(0, this);
                    }
                }
                else
                {
                    DataGridFilterMap.Add(dataGrid, new List<DataGridFilter>
                    {
                        this
                    });
                }
                // Sorting resets the accepted-row count and re-reads the item count.
                dataGrid.Sorting += DataGrid_Sorting;
            }
            DataGridOwner = dataGrid;
            ClearButton.Click += ClearButton_Click;
        }

        /// <summary>
        /// Each instance of that grid recomputes ContentVisibility from its own column.
        /// </summary>
        internal static void SetVisibility(DataGrid dataGrid)
        {
            OnFilterVisibilityChanged?.Invoke(dataGrid);
        }

        protected T GetChildControl<T>(string controlName) where T : DependencyObject
        {
            return GetTemplateChild(controlName) as T;
        }

        /// <summary>
        /// Does nothing when the grid has no filters; otherwise the first listed filter clears all
        /// of them.
        /// </summary>
        private static void DoClearCommand(DataGrid obj)
        {
            var filters = GetFilters(obj);
            filters?.FirstOrDefault()?.ClearAll();
        }

        private static void OnCanFilterPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast holds because CanFilter is only set through SetCanFilter, which takes a
            // DataGrid.
            CanFilterChanged?.Invoke(((DataGrid) d), (bool) e.NewValue);
        }

        private static void OnDataGridColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dataGridFilter = d as DataGridFilter;
            if (dataGridFilter != null)
            {
                // DataGridColumn can be set before the template is applied, so the owner may still
                // be unset here. Outside a grid as yet, the column is wired once the filter is
                // loaded, when the template has found the owner.
                if (dataGridFilter.DataGridOwner == null)
                {
                    // The filter may already sit under a grid even though its template has not
                    // been applied.
                    dataGridFilter.DataGridOwner = dataGridFilter.FindParent<DataGrid>();
                }
                if (dataGridFilter.DataGridOwner == null)
                {
                    RoutedEventHandler onLoaded = null;
                    onLoaded = (sender, e1) =>
                    {
                        dataGridFilter.Loaded -= onLoaded;
                        dataGridFilter.SetDataGridColuumn();
                    };
                    dataGridFilter.Loaded += onLoaded;
                    return;
                }
                dataGridFilter.SetDataGridColuumn();
            }
        }

        /// <summary>
        /// Raises the static event so the filter on this column updates its toggle button.
        /// </summary>
        private static void OnFilterTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var column = (DataGridColumn) d;
            FilterTypeChanged?.Invoke(column, (FilterType) e.NewValue);
        }

        /// <summary>
        /// Takes the text box's Win32 source and activates its window, so it can take typed input.
        /// </summary>
        private static void OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var textBox = e.NewFocus as TextBoxBase;
            if (textBox != null)
            {
                var source = PresentationSource.FromVisual(textBox) as HwndSource;
                if (source != null)
                {
                    SetActiveWindow(source.Handle);
                }
            }
        }

        /// <summary>
        /// Hooks Click on the button that has just been set.
        /// </summary>
        private static void OnToggleButtonPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dataGridFilter = d as DataGridFilter;
            dataGridFilter.ToggleButton.Click += dataGridFilter.ToggleButton_Click;
        }


        /// <summary>
        /// Clears only this column's filter, then re-applies the view filter so the other filters
        /// still hold.
        /// </summary>
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            Filter.Clear();
            Filt();
        }

        /// <summary>
        /// Clears every filter of the grid, skipping columns whose filter was never built, then
        /// filters once and empties the description.
        /// </summary>
        private void ClearAll()
        {
            var filters = GetFilters(DataGridOwner);
            foreach (DataGridFilter dataGridFilter in filters)
            {
                dataGridFilter.Filter?.Clear();
            }

            Filt();

            SetFilterDescription(DataGridOwner, string.Empty);
        }

        /// <summary>
        /// Joins the descriptions of the active filters with the separator string; two active
        /// filters A and B give "{ A }  且  { B }". Runs only when this instance has a filter, and
        /// reads each filter's own IsFilte, not the IsFilte property.
        /// </summary>
        private void CreatDescription()
        {
            if (Filter != null)
            {
                var scriptsString = string.Join("  且  ",
                    GetFilters(DataGridOwner).Select(i =>
                    {
                        if (i.Filter?.IsFilte ?? false)
                        {
                            return "{ " + i.Filter.Description + " }";
                        }
                        return "";
                    }).Where(i => !i.IsEmpty()).ToList());
                SetFilterDescription(DataGridOwner, scriptsString);
            }
        }

        /// <summary>
        /// Reset clears the value cache, other actions reset Index, and null args (from wiring or a
        /// CanFilter change) do neither; every case then queues SetFilters.
        /// </summary>
        private void DataGrid_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e?.Action == NotifyCollectionChangedAction.Reset)
            {
                valueCoach.Clear();
            }
            if (e != null && e.Action != NotifyCollectionChangedAction.Reset)
            {
                Index = -1;
            }

            CollectionDelayChanged.Value = e;
        }

        /// <summary>
        /// Sorting resets the accepted count and reads the item count afresh.
        /// </summary>
        private void DataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            Index = -1;
            if (DataGridOwner != null)
                Count = DataGridOwner.ItemsSource.Count();
        }

        /// <summary>
        /// Every instance receives the event; only those of the target grid clear.
        /// </summary>
        private void DataGridStatistics_ClearFilterEvent(DataGrid targetDataGrid)
        {
            if (targetDataGrid == DataGridOwner)
            {
                ClearAll();
                if (Filter != null)
                {
                    Filter.CheckedText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Re-applies the filter to the grid's default view and updates the description, counts and
        /// paging around it.
        /// </summary>
        private void Filt()
        {
            if (DataGridOwner != null)
            {
                ICollectionView collectionView = CollectionViewSource.GetDefaultView(DataGridOwner.Items);
                if (collectionView.CanFilter)
                {
                    CreatDescription();
                    // Index -1 also sets the row position to -1, so the pass about to run starts
                    // at row 0.
                    Index = -1;
                    var sortCollectionView = DataGridPage.GetDataGridPage(DataGridOwner);
                    if ((sortCollectionView?.PageSize ?? 0) > 0)
                    {
                        // On a paged grid the page model's sort list is dropped before the new
                        // pass.
                        sortCollectionView.DataGridPageModel.SortList = null;
                    }
                    Filter?.ClearFilteResult();
                    // Assigning the predicate makes the view evaluate FilterCallBack for its
                    // items.
                    collectionView.Filter = FilterCallBack;
                    if ((sortCollectionView?.PageSize ?? 0) > 0)
                    {
                        // After the pass the page list is rebuilt and the grid goes back to page
                        // 1.
                        DataGridPage.GetDataGridPage(DataGridOwner).DataGridPageModel.SetPageIndexList();
                        DataGridPage.GetDataGridPage(DataGridOwner).DataGridPageModel.PageIndex = 1;
                    }
                }
            }
            // Runs whether or not the view was filtered, so the filter's result is cleared after
            // the pass as well.
            Filter?.ClearFilteResult();
            HasFilttingChanged?.Invoke(DataGridOwner, Filter?.IsFilte ?? false);
        }

        private void Filter_IsFilteChanged(bool isFilte)
        {
            IsFilte = isFilte;
        }

        /// <summary>
        /// Rows the column filters reject stop here; on a paged grid the accepted ones go on to the
        /// page model's own callback.
        /// </summary>
        private bool FilterCallBack(object obj)
        {
            var result = Filt(obj);
            if (result == false)
            {
                return false;
            }
            var sortCollectionView = DataGridPage.GetDataGridPage(DataGridOwner);
            if ((sortCollectionView?.PageSize ?? 0) > 0)
            {
                // A page index of 0 is raised to 1 before the page model decides.
                if (sortCollectionView.DataGridPageModel.PageIndex == 0)
                {
                    sortCollectionView.DataGridPageModel.PageIndex = 1;
                }
                return sortCollectionView.DataGridPageModel.FilterCallBack(obj);
            }
            return true;
        }

        /// <summary>
        /// Gets a row's value for this filter's column: from the cache if present, otherwise by
        /// walking the binding path and applying its converter.
        /// </summary>
        private object GetColoumnValue(object data)
        {
            object obj;
            if (valueCoach.TryGetValue(data, out obj))
            {
                return obj;
            }

            var binding = DataGridColumn.ToBingding();
            // The path is split on dots, so "Customer.Name" becomes ["Customer", "Name"] and
            // GetObj walks both steps from the row.
            obj = ObjectHelpers.GetObj(data,
                binding.Path.Path.Split(new[] {'.'}).ToList(), autodepth: true);
            var converter = binding.Converter;
            if (converter != null)
            {
                // The converter gets no target type and no parameter, only the current culture.
                obj = converter.Convert(obj, null, null, CultureInfo.CurrentCulture);
            }

            // The result is cached even when it is null.
            valueCoach.TryAdd(data, obj);
            return obj;
        }

        /// <summary>
        /// Shows each chrome whose Enable bit is in the column's FilterType; EnableCheck |
        /// EnableSearch shows check and search and hides range.
        /// </summary>
        private void SetChromeVisibility()
        {
            if (checkChrome != null && DataGridColumn != null)
            {
                checkChrome.Visibility = GetFilterType(DataGridColumn) != FilterType.None &&
                                         (GetFilterType(DataGridColumn) & FilterType.EnableCheck) ==
                                         FilterType.EnableCheck
                    ? Visibility.Visible
                    : Visibility.Collapsed;
                rangeChrome.Visibility = GetFilterType(DataGridColumn) != FilterType.None &&
                                         (GetFilterType(DataGridColumn) & FilterType.EnableRang) ==
                                         FilterType.EnableRang
                    ? Visibility.Visible
                    : Visibility.Collapsed;
                searchChrome.Visibility = GetFilterType(DataGridColumn) != FilterType.None &&
                                          (GetFilterType(DataGridColumn) & FilterType.EnableSearch) ==
                                          FilterType.EnableSearch
                    ? Visibility.Visible
                    : Visibility.Collapsed;
                // A visible filter gets a one-pixel border.
                BorderThickness = new Thickness(1);
            }
            else
            {
                // Reached when there is no check chrome or no column. Whatever of the chromes and
                // the toggle is there is collapsed, and the border is removed.
                if (searchChrome != null)
                {
                    searchChrome.Visibility = Visibility.Collapsed;
                }
                if (rangeChrome != null)
                {
                    rangeChrome.Visibility = Visibility.Collapsed;
                }
                if (checkChrome != null)
                {
                    checkChrome.Visibility = Visibility.Collapsed;
                }
                if (ToggleButton != null)
                {
                    ToggleButton.Visibility = Visibility.Collapsed;
                }
                BorderThickness = new Thickness(0);
            }
        }

        /// <summary>
        /// Shows the toggle by filter type and CanFilter, makes sure the owner is set, listens to
        /// the owner's default view and runs one change with null args so the filter is built for
        /// the rows already there.
        /// </summary>
        private void SetDataGridColuumn()
        {
            ToggleButton.Visibility = GetFilterType(DataGridColumn) != FilterType.None && GetCanFilter(DataGridOwner)
                ? Visibility.Visible
                : Visibility.Collapsed;
            if (DataGridOwner == null)
            {
                DataGridOwner = this.FindParent<DataGrid>();
            }
            var collectionView = CollectionViewSource.GetDefaultView(DataGridOwner.Items) as INotifyCollectionChanged;
            collectionView.CollectionChanged += DataGrid_CollectionChanged;
            DataGrid_CollectionChanged(null, null);
        }

        /// <summary>
        /// Builds this column's filter on first use and refreshes its check list. It runs only when
        /// the grid has items, no filter pass is running and CanFilter is true; exceptions are
        /// logged and not rethrown.
        /// </summary>
        private void SetFilters(NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (!DataGridOwner.ItemsSource.IsEmpty() && isFilting == false && GetCanFilter(DataGridOwner))
                {
                    // On Reset the count kept from earlier is used.
                    if (e == null || e.Action != NotifyCollectionChangedAction.Reset)
                    {
                        Count = DataGridOwner.ItemsSource.Count();
                    }

                    var binding = DataGridColumn.ToBingding();
                    if (binding != null)
                    {
                        // The loop body ends with break, so only the first row's value decides the
                        // filter type.
                        if (Filter == null && binding != null && binding.Path != null)
                        {
                            foreach (
                                var obj in
                                    DataGridOwner.ItemsSource.Cast<object>()
                                        .Select(i => ObjectHelpers.GetObj(i, binding.Path.Path.Split(new[] {'.'}).ToList(), autodepth: true))
                                    )
                            {
                                // A comparable value gives Filter<T> of its runtime type, so a
                                // DateTime column gets Filter<DateTime>; a null or non-comparable
                                // value falls back to Filter<int>.
                                if (obj is IComparable)
                                {
                                    var genericType = typeof (Filter<>);
                                    genericType = genericType.MakeGenericType(obj.GetType());
                                    Filter = (IFilter) Activator.CreateInstance(genericType, DataGridColumn);
                                }
                                else
                                {
                                    Filter = new Filter<int>(DataGridColumn);
                                }
                                // OnFilter re-applies the grid filter each time this filter
                                // changes.
                                Filter.IsFilteChanged += Filter_IsFilteChanged;
                                Filter.OnFilter += Filt;
                                // A type is only inferred when the column has none and the grid
                                // can filter: enum gives EnableCheck, int gives EnableRang, string
                                // gives EnableSearch.
                                if (GetFilterType(DataGridColumn) == FilterType.None && GetCanFilter(DataGridOwner))
                                {
                                    if (obj != null && obj.GetType().IsEnum)
                                    {
                                        SetFilterType(DataGridColumn,
                                            GetFilterType(DataGridColumn) | FilterType.EnableCheck);
                                    }
                                    else if (obj != null && obj.GetType().IsValueType)
                                    {
                                        //bool 类型过虑器比较特殊，不支持范围查找，只支持选择查找
                                        if (!(obj is bool))
                                        {
                                            SetFilterType(DataGridColumn,
                                                GetFilterType(DataGridColumn) | FilterType.EnableRang);
                                        }
                                        else
                                        {
                                            SetFilterType(DataGridColumn,
                                                GetFilterType(DataGridColumn) | FilterType.EnableCheck);
                                        }
                                    }
                                    if (obj is string)
                                    {
                                        SetFilterType(DataGridColumn,
                                            GetFilterType(DataGridColumn) | FilterType.EnableSearch);
                                    }
                                }
                                SetChromeVisibility();
                                // The filter gets the column's type after any inference above.
                                Filter.FilterType = GetFilterType(DataGridColumn);
                                // A second handler on IsFilteChanged, this one showing or hiding
                                // the clear button.
                                Filter.IsFilteChanged += Filter_IsFilteChanged1;
                                break;
                            }
                        }

                        // The check list is rebuilt from all rows' values on every run, not only
                        // the first.
                        if (GetFilterType(DataGridColumn) != FilterType.None &&
                            (GetFilterType(DataGridColumn) & FilterType.EnableCheck) == FilterType.EnableCheck &&
                            DataGridOwner.Items.Count > 0)
                        {
                            Filter.SetCheckContents(DataGridOwner.ItemsSource.Cast<object>()
                                .Select(i => ObjectHelpers.GetObj(i, binding.Path.Path.Split(new[] {'.'}).ToList(), autodepth: true)));
                            // The items control is bound only once, to the filter's CheckFilters.
                            if ((ItemsControl != null) && (ItemsControl.ItemsSource == null))
                            {
                                ItemsControl.ItemsSource = Filter.CheckFilters;
                            }
                        }
                    }
                }
                SetChromeVisibility();
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }

        private void Filter_IsFilteChanged1(bool obj)
        {
            // Shows the clear button only while this filter is active.
            ClearButton.Visibility = obj ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// With items in the grid, asks every filter of the grid to refresh its content, shows the
        /// grid's filter area and sets this filter's content from its column type.
        /// </summary>
        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            if (!DataGridOwner.ItemsSource.IsEmpty())
            {
                SetVisibility(DataGridOwner);
                SetFilterVisibility(DataGridOwner, Visibility.Visible);
                ContentVisibility = GetFilterType(DataGridColumn) == FilterType.None
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }
    }
}
