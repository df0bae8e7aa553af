/*
 * Status control beside a DataGrid that shows a selected/total count and holds export and
 * filter-reset buttons. Three sources feed the counts: the grid's view CollectionChanged, and the
 * static SelectedCountChanged and FiltedCountChanged events, which are held only while the control
 * is loaded. Each source calls SetStatistics, which flips a bool DelayNotification. Its callback
 * rebuilds the Statistics text and replaces Content with a new TextBlock. HasExportButton and
 * HasStatistics are attached to the grid and read when the owner is set or the template is
 * applied.
 */
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// OnApplyTemplate attaches Click handlers to both named buttons directly, so the template must
    /// supply both.
    /// </summary>
    [TemplatePart(Name = "ExportButton", Type = typeof(Button))]
    [TemplatePart(Name = "FilterButton", Type = typeof(Button))]
    public class DataGridStatistics : ContentControl
    {
        static DataGridStatistics()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridStatistics), new FrameworkPropertyMetadata(typeof(DataGridStatistics)));
        }

        public DataGridStatistics()
        {
            // These events are static and fire for every grid, so only events for DataGridOwner
            // are used. They are held only while the control is loaded, so that a static event
            // does not keep a discarded control and its grid alive.
            Action<DataGrid, int> selectedCountChanged = (dataGrid, selectedCount) =>
            {
                if (dataGrid == DataGridOwner)
                {
                    // selectedCount stays null until the first event arrives. While it is null,
                    // the selected part is left out of the text.
                    this.selectedCount = selectedCount;
                    SetStatistics();
                }
            };

            Action<DataGrid, int> filtedCountChanged = (dataGrid, count) =>
            {
                if (dataGrid == DataGridOwner)
                {
                    FiltedCount = count;
                }
            };
            Loaded += (sender, e) =>
            {
                // Loaded can come twice without an Unloaded between, so each handler is removed
                // before it is added.
                DataGridColumnCheckBox.SelectedCountChanged -= selectedCountChanged;
                DataGridColumnCheckBox.SelectedCountChanged += selectedCountChanged;
                DataGridFilter.FiltedCountChanged -= filtedCountChanged;
                DataGridFilter.FiltedCountChanged += filtedCountChanged;
            };
            Unloaded += (sender, e) =>
            {
                DataGridColumnCheckBox.SelectedCountChanged -= selectedCountChanged;
                DataGridFilter.FiltedCountChanged -= filtedCountChanged;
            };
            // The callback ignores its bool argument; the value flips only to signal a refresh.
            DelayItemsChanged = new DelayNotification<bool>(value =>
            {
                // A FiltedCount of 0 is read as no filter result, so the total of ItemsSource is
                // shown instead.
                if (FiltedCount == 0)
                {
                    if (DataGridOwner.ItemsSource == null)
                    {
                        Statistics = $"共[0]条";
                    }
                    else
                    {
                        // For example, 3 selected out of 1,200 rows gives 选中[3]条,共[1,200]条. The
                        // filtered branch below prints FiltedCount without N0, so it has no
                        // separators.
                        Statistics = $"{(selectedCount == null ? "" : $"选中[{selectedCount:N0}]条,")}共[{DataGridOwner.ItemsSource.Count():N0}]条";
                    }
                }
                else
                {
                    Statistics = $"{(selectedCount == null ? "" : $"选中[{selectedCount:N0}]条,")}共[{FiltedCount}]条";
                }
                // A new TextBlock replaces Content on every refresh.
                TextBlock fontBlock = TextBlockHelper.CreateHighLightTextBlock(Statistics);
                fontBlock.FontSize = 12;
                this.Content = fontBlock;
            }, false, 500, true) { IsForceRefrush = false };
        }

        /// <summary>
        /// 清除筛选器事件
        /// </summary>
        public static event ClearFilterHandle ClearFilterEvent;

        public DataGrid DataGridOwner
        {
            get => (DataGrid)GetValue(DataGridOwnerProperty); set => SetValue(DataGridOwnerProperty, value);
        }
        public static readonly DependencyProperty DataGridOwnerProperty =
            DependencyProperty.Register("DataGridOwner",
            typeof(DataGrid), typeof(DataGridStatistics),
            new PropertyMetadata(null, new PropertyChangedCallback(OnDataGridOwnerPropertyChanged)));

        /// <summary>
        /// The setter refreshes the text on every assignment, even when the value is unchanged.
        /// </summary>
        public int FiltedCount
        {
            get => filtedCount; set
            {
                filtedCount = value;
                SetStatistics();
            }
        }
        /// <summary>
        /// 是否显示导出按钮
        /// </summary>
        public static readonly DependencyProperty HasExportButtonProperty = DependencyProperty.RegisterAttached("HasExportButton", typeof(bool), typeof(DataGridStatistics), new PropertyMetadata(true));
        /// <summary>
        /// 是否显示统计控件
        /// </summary>
        public static readonly DependencyProperty HasStatisticsProperty = DependencyProperty.RegisterAttached("HasStatistics", typeof(bool), typeof(DataGridStatistics), new PropertyMetadata(true));
        /// <summary>
        /// The text is kept in Statistics for bindings, while Content shows the TextBlock built
        /// from it.
        /// </summary>
        public static readonly DependencyProperty StatisticsProperty = DependencyProperty.Register("Statistics", typeof(string), typeof(DataGridStatistics), new PropertyMetadata(null));

        /// <summary>
        /// 数据统计信息
        /// </summary>
        public string Statistics
        {
            get => (string)GetValue(StatisticsProperty); set => SetValue(StatisticsProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ExportButton = GetChildControl<Button>("ExportButton");
            FilterButton = GetChildControl<Button>("FilterButton");
            ExportButton.Click += ExportButton_Click;
            FilterButton.Click += FilterButton_Click;
            // If the owner is not set yet, export visibility is applied later in
            // OnDataGridOwnerPropertyChanged.
            if (DataGridOwner != null)
            {
                ExportButton.Visibility = DataGridStatistics.GetHasExportButton(DataGridOwner) ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        protected T GetChildControl<T>(string controlName) where T : DependencyObject =>
            GetTemplateChild(controlName) as T;

        /// <summary>
        /// 获取是否显示导出按钮
        /// </summary>
        public static bool GetHasExportButton(DataGrid obj)
        {
            return (bool)obj.GetValue(HasExportButtonProperty);
        }

        /// <summary>
        /// 获取是否显示统计控件
        /// </summary>
        public static bool GetHasStatistics(DataGrid obj)
        {
            return (bool)obj.GetValue(HasStatisticsProperty);
        }

        /// <summary>
        /// 设置是否显示导出按钮
        /// </summary>
        public static void SetHasExportButton(DataGrid obj, bool value)
        {
            obj.SetValue(HasExportButtonProperty, value);
        }


        /// <summary>
        /// 设置是否显示统计控件
        /// </summary>
        public static void SetHasStatistics(DataGrid obj, bool value)
        {
            obj.SetValue(HasStatisticsProperty, value);
        }

        /// <summary>
        /// Setting the owner subscribes to its view, refreshes the counts and applies both attached
        /// flags. ExportButton is null-checked there because the template may not be applied yet.
        /// </summary>
        private static void OnDataGridOwnerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGridStatistics statistics = (DataGridStatistics)d;
            CollectionViewSource.GetDefaultView(statistics.DataGridOwner.Items).CollectionChanged += statistics.DataGrid_CollectionChanged;
            statistics.SetStatistics();
            statistics.Visibility = DataGridStatistics.GetHasStatistics(statistics.DataGridOwner) ? Visibility.Visible : Visibility.Collapsed;
            if (statistics.ExportButton != null)
            {
                statistics.ExportButton.Visibility = DataGridStatistics.GetHasExportButton(statistics.DataGridOwner) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private readonly DelayNotification<bool> DelayItemsChanged;
        private Button ExportButton;
        /// <summary>
        /// 当前过滤出来的条目数量
        /// </summary>
        private int filtedCount;
        private Button FilterButton;
        private int? selectedCount;

        /// <summary>
        /// dataGrid数据源改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SetStatistics();
        }

        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            string fileName = "导出";
            // Without an export name the file is called 导出. Otherwise it is the name followed by a
            // local yyyyMMdd_HHmmss timestamp.
            var name = DataGridOwner.GetExportName();
            if (name != null)
            {
                fileName = $"{name}_{DateTime.Now:yyyyMMdd_HHmmss}";
            }
            ExcelHelper.ExportData(DataGridOwner, fileName, null);
        }

        private void FilterButton_Click(object sender, RoutedEventArgs e)
        {
            // ClearFilterEvent listeners run before the grid's filter visibility is reset and the
            // filter collapsed.
            ClearFilterEvent?.Invoke(DataGridOwner);
            DataGridFilter.SetVisibility(DataGridOwner);
            DataGridFilter.SetFilterVisibility(DataGridOwner, Visibility.Collapsed);
        }

        private void SetStatistics()
        {
            // Flipping the value makes every call a change, and the DelayNotification callback
            // then rebuilds the text.
            DelayItemsChanged.Value = !DelayItemsChanged.Value;
        }
    }
}
