/*
 * Adds attached behaviours to WPF DataGrid: row headers numbered from 1, outlines around runs of
 * rows that hold selected cells, a timed re-sort, live sorting and a stored export name. Most of
 * the boolean properties act through change callbacks that subscribe or unsubscribe grid events,
 * so each behaviour starts and stops with its property value. The timed re-sort runs one
 * background loop per grid. The loop's lifetime is tied to a token in AutoRefrushMap, and Loaded
 * and Unloaded handlers stop and restart it with the grid. Highlighted rows are remembered per
 * grid in DataGridRowHighLightMap, so the next selection change, or turning the highlight off, can
 * clear their borders first.
 */
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// DataGrid扩展
    /// </summary>
    public static class DataGridExtend
    {
        /// <summary>
        /// Has no change callback, so the value is only stored and returned by its accessors; the
        /// default is null.
        /// </summary>
        public static readonly DependencyProperty ExportNameProperty =
            DependencyProperty.RegisterAttached("ExportName", typeof(string), typeof(DataGridExtend), new PropertyMetadata(null));

        /// <summary>
        /// Changing it subscribes or unsubscribes the renumbering handler and sets RowHeaderWidth
        /// to 40 or 0.
        /// </summary>
        public static readonly DependencyProperty HasRowHeaderProperty =
            DependencyProperty.RegisterAttached("HasRowHeader", typeof(bool), typeof(DataGridExtend), new PropertyMetadata(false, OnHasRowHeaderPropertyChanged));

        /// <summary>
        /// True starts a background loop that re-applies the grid's sort about every 10 seconds;
        /// false ends it.
        /// </summary>
        public static readonly DependencyProperty IsAutoRefrushSortProperty =
            DependencyProperty.RegisterAttached("IsAutoRefrushSort", typeof(bool), typeof(DataGridExtend), new PropertyMetadata(false, OnIsAutoRefrushSortPropertyChanged));

        /// <summary>
        /// Takes effect only if SelectionUnit is not FullRow at the moment the value turns true.
        /// </summary>
        public static readonly DependencyProperty IsHighLightRowProperty =
            DependencyProperty.RegisterAttached("IsHighLightRow", typeof(bool), typeof(DataGridExtend), new PropertyMetadata(false, OnIsHighLightRowPropertyChanged));

        /// <summary>
        /// Read on each selection change, so a new brush shows from the next change; rows already
        /// outlined keep the old brush until then.
        /// </summary>
        public static readonly DependencyProperty RowHighLightBrushProperty =
            DependencyProperty.RegisterAttached("RowHighLightBrush", typeof(Brush), typeof(DataGridExtend), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// Copied straight into Items.IsLiveSorting whenever it changes.
        /// </summary>
        public static readonly DependencyProperty IsLiveSortingProperty =
            DependencyProperty.RegisterAttached("IsLiveSorting", typeof(bool), typeof(DataGridExtend), new PropertyMetadata(false, OnIsLiveSortingPropertyChanged));

        /// <summary>
        /// This map is read from worker-thread loops, so it is a concurrent dictionary. It holds
        /// the token of the loop that runs for each grid.
        /// </summary>
        private static readonly ConcurrentDictionary<DataGrid, object> AutoRefrushMap = new ConcurrentDictionary<DataGrid, object>();
        /// <summary>
        /// This map is used only from UI-thread handlers. It holds its grids weakly, so a closed
        /// grid can be collected.
        /// </summary>
        private static readonly ConditionalWeakTable<DataGrid, Dictionary<DataGridRow, bool>> DataGridRowHighLightMap = new ConditionalWeakTable<DataGrid, Dictionary<DataGridRow, bool>>();

        public static bool GetIsLiveSorting(DataGrid obj)
        {
            return (bool)obj.GetValue(IsLiveSortingProperty);
        }

        public static void SetIsLiveSorting(DataGrid obj, bool value)
        {
            obj.SetValue(IsLiveSortingProperty, value);
        }

        /// <summary>
        /// An extension method, unlike the other accessors, so it can be called as
        /// grid.GetExportName().
        /// </summary>
        [Category("DataGrid扩展属性"), Description("导出名称"), Bindable(true)]
        public static string GetExportName(this DataGrid obj)
        {
            return (string)obj.GetValue(ExportNameProperty);
        }

        [Category("DataGrid扩展属性"), Description("导出名称"), Bindable(true)]
        public static void SetExportName(DataGrid obj, string value)
        {
            obj.SetValue(ExportNameProperty, value);
        }

        [Category("DataGrid扩展属性"), Description("是否具有行标题"), Bindable(true)]
        public static bool GetHasRowHeader(DataGrid obj)
        {
            return (bool)obj.GetValue(HasRowHeaderProperty);
        }

        [Category("DataGrid扩展属性"), Description("是否具有行标题"), Bindable(true)]
        public static void SetHasRowHeader(DataGrid obj, bool value)
        {
            obj.SetValue(HasRowHeaderProperty, value);
        }

        [Category("DataGrid扩展属性"), Description("是否自动刷新排序"), Bindable(true)]
        public static bool GetIsAutoRefrushSort(DataGrid obj)
        {
            return (bool)obj.GetValue(IsAutoRefrushSortProperty);
        }

        [Category("DataGrid扩展属性"), Description("是否自动刷新排序"), Bindable(true)]
        public static void SetIsAutoRefrushSort(DataGrid obj, bool value)
        {
            obj.SetValue(IsAutoRefrushSortProperty, value);
        }

        [Category("DataGrid扩展属性"), Description("是否行高亮"), Bindable(true)]
        public static bool GetIsHighLightRow(DataGrid obj)
        {
            return (bool)obj.GetValue(IsHighLightRowProperty);
        }

        [Category("DataGrid扩展属性"), Description("是否行高亮"), Bindable(true)]
        public static void SetIsHighLightRow(DataGrid obj, bool value)
        {
            obj.SetValue(IsHighLightRowProperty, value);
        }

        [Category("DataGrid扩展属性"), Description("行高亮画刷"), Bindable(true)]
        public static Brush GetRowHighLightBrush(DataGrid obj)
        {
            return (Brush)obj.GetValue(RowHighLightBrushProperty);
        }

        [Category("DataGrid扩展属性"), Description("行高亮画刷"), Bindable(true)]
        public static void SetRowHighLightBrush(DataGrid obj, Brush value)
        {
            obj.SetValue(RowHighLightBrushProperty, value);
        }

        /// <summary>
        /// Returns the row container generated for the item at rowIndex, or null when the grid has
        /// none for it, as with rows virtualized out of view; callers skip nulls.
        /// </summary>
        public static DataGridRow GetRow(DataGrid dataGrid, int rowIndex)
        {
            DataGridRow row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex);
            if (row == null)
            {
                row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex);
            }
            return row;
        }

        /// <summary>
        /// Pairs a row with its position. NewIndex starts equal to Index and is later overwritten
        /// so that consecutive rows share one value.
        /// </summary>
        internal class RowItem
        {
            public RowItem(int index, DataGridRow dataGridRow)
            {
                this.Index = index;
                this.DataGridRow = dataGridRow;
                this.NewIndex = index;
            }
            public DataGridRow DataGridRow { get; set; }
            public int Index { get; set; }
            public int NewIndex { get; set; }
        }

        private static void OnIsLiveSortingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = d as DataGrid;
            if (dataGrid != null)
            {
                // Cast to bool? because ItemCollection.IsLiveSorting is nullable; whether live
                // sorting works depends on the grid's view.
                dataGrid.Items.IsLiveSorting = (bool?)e.NewValue;
            }
        }

        /// <summary>
        /// Attached to both LoadingRow and UnloadingRow, so headers are recomputed whenever rows
        /// are realized or recycled during scrolling. The work sleeps 10 ms on a worker and is then
        /// handed to DispatcherHelper.CheckBeginInvokeOnUI, so it runs after the event has returned
        /// rather than inside it.
        /// </summary>
        private static void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            Task.Run(() =>
            {
                Thread.Sleep(10);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    var dataGrid = sender as DataGrid;
                    if (dataGrid != null)
                    {
                        // Every item index is visited, but only rows that currently have a
                        // container get a header; GetIndex()+1 makes the first row show 1.
                        for (int i = 0; i < dataGrid.Items.Count; i++)
                        {
                            var row = GetRow(dataGrid, i);
                            if (row != null)
                            {
                                row.Header = row.GetIndex() + 1;
                            }
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Outlines each block of consecutive rows that contain selected cells as one box in the
        /// highlight brush, after removing the outlines drawn by the previous call.
        /// </summary>
        private static void DataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid != null)
            {
                var rowHighLightMap = DataGridRowHighLightMap.GetOrCreateValue(dataGrid);
                // The query below maps each selected cell to its containing DataGridRow through
                // its cell content. It drops cells without realized content, removes duplicates
                // where several cells share a row, and sorts the rows by index.
                var highLightBrush = GetRowHighLightBrush(dataGrid);
                //获取唯一的选中行
                var rows = dataGrid.SelectedCells.Select(i => i.Column.GetCellContent(i.Item)?.FindParent<DataGridRow>()).Where(i => i != null).Distinct()
                                                 .Select(i => new RowItem(i.GetIndex(), i)).OrderBy(i => i.Index).ToList();
                //生成新的行索引
                for (int i = 1; i < rows.Count; i++)
                {
                    // A row directly after its predecessor inherits the predecessor's NewIndex, so
                    // each run shares its first row's index. For example, indices 2,3,4,7 give
                    // NewIndex 2,2,2,7, which form the groups {2,3,4} and {7}. Because the list is
                    // sorted first, the value carries down the whole run.
                    if (rows[i].Index - rows[i - 1].Index == 1)
                    {
                        rows[i].NewIndex = rows[i - 1].NewIndex;
                    }
                }
                var groups = from i in rows
                             group i by i.NewIndex;

                // Old outlines are removed before new ones are drawn, so deselected rows lose
                // their border; their BorderBrush is left as it was.
                foreach (var item in rowHighLightMap)
                {
                    item.Key.BorderThickness = new Thickness(0);
                }
                rowHighLightMap.Clear();
                foreach (var group in groups)
                {
                    var items = group.ToList();
                    foreach (var item in items)
                    {
                        int index = items.IndexOf(item);
                        // In a run of two or more rows, the first row gets a top edge, the last
                        // gets a bottom edge and the rows between get only sides, so together they
                        // draw one rectangle. A single row gets all four sides.
                        if (items.Count >= 2)
                        {
                            if (index == 0)
                            {
                                item.DataGridRow.BorderThickness = new Thickness(1, 1, 1, 0);
                            }
                            else if (index == items.Count - 1)
                            {
                                item.DataGridRow.BorderThickness = new Thickness(1, 0, 1, 1);
                            }
                            else
                            {
                                item.DataGridRow.BorderThickness = new Thickness(1, 0, 1, 0);
                            }
                        }
                        else
                        {
                            item.DataGridRow.BorderThickness = new Thickness(1, 1, 1, 1);
                        }
                        item.DataGridRow.BorderBrush = highLightBrush;
                        // Recorded so that the next call, or turning the property off, can reset
                        // this row's border.
                        rowHighLightMap.Add(item.DataGridRow, true);
                    }
                }
            }
        }

        private static void OnHasRowHeaderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = d as DataGrid;
            if (dataGrid != null)
            {
                if ((bool)e.NewValue)
                {
                    dataGrid.LoadingRow += DataGrid_LoadingRow;
                    // The same handler serves both events; unloading a row changes the numbering
                    // just as loading one does.
                    dataGrid.UnloadingRow += DataGrid_LoadingRow;
                    dataGrid.RowHeaderWidth = 40;
                }
                else
                {
                    dataGrid.LoadingRow -= DataGrid_LoadingRow;
                    dataGrid.UnloadingRow -= DataGrid_LoadingRow;
                    // Width 0 hides the header column once renumbering is unhooked.
                    dataGrid.RowHeaderWidth = 0;
                }
            }
        }

        private static void OnIsAutoRefrushSortPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = d as DataGrid;
            if (dataGrid != null)
            {
                if ((bool)e.NewValue)
                {
                    // A fresh token identifies each loop. Writing it into the map replaces any
                    // older token, which makes an older loop exit at its next check, so at most
                    // one loop per grid keeps refreshing.
                    var token = new object();
                    AutoRefrushMap[dataGrid] = token;
                    // Removing before adding keeps the handlers from being subscribed twice when
                    // the property is set true again.
                    dataGrid.Unloaded -= DataGrid_Unloaded;
                    dataGrid.Unloaded += DataGrid_Unloaded;
                    dataGrid.Loaded -= DataGrid_Loaded;
                    dataGrid.Loaded += DataGrid_Loaded;
                    Task.Run(() =>
                    {
                        try
                        {
                            // The loop continues only while the map holds its token for this grid.
                            // Setting the property to false or unloading the grid removes the
                            // entry, so the loop stops after its current sleep, which can take up
                            // to 10 seconds; a loop started again on Loaded replaces the token.
                            while (AutoRefrushMap.TryGetValue(dataGrid, out object result) && result == token)
                            {
                                try
                                {
                                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                    {
                                        // Re-adding the same sort descriptions after clearing them
                                        // makes the view sort again, so items whose values changed
                                        // move to their sorted place. The step is skipped when the
                                        // grid is unloaded, empty or unsorted.
                                        if (dataGrid.IsLoaded && !dataGrid.Items.IsEmpty && dataGrid.Items.SortDescriptions.Count > 0)
                                        {
                                            var info = dataGrid.Items.SortDescriptions.ToList();
                                            dataGrid.Items.SortDescriptions.Clear();
                                            dataGrid.Items.SortDescriptions.AddRange(info);
                                        }
                                    });
                                    Thread.Sleep(10000);
                                }
                                catch (Exception ex)
                                {
                                    // An error in one iteration is logged, and the loop goes on to
                                    // its next token check.
                                    ShellLogger.Error(ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Reached only for errors thrown outside the inner try, after which
                            // this loop has ended.
                            ShellLogger.Error(ex);
                        }
                    });
                }
                else
                {
                    // Loaded and Unloaded stay subscribed, but DataGrid_Loaded checks the property
                    // first, so no loop restarts while it is false.
                    AutoRefrushMap.TryRemove(dataGrid, out var result);
                }
            }
        }

        private static void DataGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid != null)
            {
                // Removing the entry ends this grid's loop after its current sleep, so an unloaded
                // grid is not refreshed.
                AutoRefrushMap.TryRemove(dataGrid, out var result);
            }
        }

        private static void DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid != null)
            {
                // Restarts only when the property is still true and no token exists. On the first
                // load after setting true, the entry is already present, so no second loop starts.
                // If a grid is unloaded and reloaded within 10 seconds, the reload stores a new
                // token, and the old loop wakes, finds a token that isn't its own and exits.
                if (GetIsAutoRefrushSort(dataGrid) && !AutoRefrushMap.ContainsKey(dataGrid))
                {
                    // Reuses the change handler with a synthetic false-to-true change, so a
                    // restart takes exactly the same path as setting the property.
                    OnIsAutoRefrushSortPropertyChanged(dataGrid, new DependencyPropertyChangedEventArgs(IsAutoRefrushSortProperty, false, true));
                }
            }
        }

        private static void OnIsHighLightRowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = d as DataGrid;
            if (dataGrid != null)
            {
                // GetOrCreateValue creates an empty map even when the highlight is being turned
                // off.
                var rowHighLightMap = DataGridRowHighLightMap.GetOrCreateValue(dataGrid);
                // SelectionUnit is read only here; changing it later neither attaches nor detaches
                // the handler. With FullRow selection the handler is never attached.
                if (dataGrid.SelectionUnit != DataGridSelectionUnit.FullRow && (bool)e.NewValue)
                {
                    dataGrid.SelectedCellsChanged -= DataGrid_SelectedCellsChanged;
                    dataGrid.SelectedCellsChanged += DataGrid_SelectedCellsChanged;
                }
                else
                {
                    // Turning the property off, or having a FullRow grid, detaches the handler and
                    // strips the borders it drew.
                    dataGrid.SelectedCellsChanged -= DataGrid_SelectedCellsChanged;
                    foreach (var item in rowHighLightMap)
                    {
                        item.Key.BorderThickness = new Thickness(0);
                    }
                    rowHighLightMap.Clear();
                }
            }
        }
    }
}
