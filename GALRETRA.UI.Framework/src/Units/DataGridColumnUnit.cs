/*
 * Adds two attached behaviours to WPF DataGrids. One keeps a per-grid collection of optional
 * columns and, whenever that collection changes, rebuilds an "add column" submenu at the top of
 * the grid's context menu; its check items add or remove those columns. The other persists the
 * columns' display order in the durable SQLite database. A record is found or created from a hash
 * of the grid's headers, binding path and parent control, applied to the columns, and rewritten
 * after each header drag. A static map ties each grid to its record so the drag handler can save
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Framework.Units
{
    public class DataGridColumnUnit
    {
        /// <summary>
        /// The default collection is created once when the property is registered, so
        /// GetDataGridCustomColumns gives a DataGrid that has no value of its own a new collection.
        /// </summary>
        public static readonly DependencyProperty DataGridCustomColumnsProperty = DependencyProperty.RegisterAttached(name: "DataGridCustomColumns", propertyType: typeof(DispatcherObservableCollection<DataGridColumn>), ownerType: typeof(DataGridColumnUnit), defaultMetadata: new PropertyMetadata(defaultValue: new DispatcherObservableCollection<DataGridColumn>()));

        public static readonly DependencyProperty DataGridColumnAttachProperty = DependencyProperty.RegisterAttached(name: "DataGridColumnAttach", propertyType: typeof(bool), ownerType: typeof(DataGridColumnUnit), defaultMetadata: new PropertyMetadata(defaultValue: false, propertyChangedCallback: OnDataGridColumnAttachPropertyChanged));

        public static readonly DependencyProperty SaveColmunSortProperty = DependencyProperty.RegisterAttached("SaveColmunSort", typeof(bool), typeof(DataGridColumnUnit), new PropertyMetadata(false, OnSaveColmunSortPropertyChanged));

        /// <summary>
        /// Holds the saved-order record for each grid that has one; the drag handler saves only the
        /// grids found here.
        /// </summary>
        private static readonly Dictionary<DataGrid, DataGridColumnSort> dataGridColumnSortMap = new Dictionary<DataGrid, DataGridColumnSort>();

        static DataGridColumnUnit()
        {
            // Ensures the table for saved column orders exists before any grid reads or writes it.
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<DataGridColumnSort>();
        }

        public static bool GetDataGridColumnAttach(DataGrid obj)
        {
            return (bool)obj.GetValue(DataGridColumnAttachProperty);
        }

        public static DispatcherObservableCollection<DataGridColumn> GetDataGridCustomColumns(DataGrid obj)
        {
            if (DependencyPropertyHelper.GetValueSource(obj, DataGridCustomColumnsProperty).BaseValueSource == BaseValueSource.Default)
            {
                SetDataGridCustomColumns(obj, new DispatcherObservableCollection<DataGridColumn>());
            }
            return (DispatcherObservableCollection<DataGridColumn>)obj.GetValue(DataGridCustomColumnsProperty);
        }

        public static bool GetSaveColmunSort(DataGrid obj)
        {
            return (bool)obj.GetValue(SaveColmunSortProperty);
        }

        public static void SetDataGridColumnAttach(DataGrid obj, bool value)
        {
            obj.SetValue(DataGridColumnAttachProperty, value);
        }

        public static void SetSaveColmunSort(DataGrid obj, bool value)
        {
            obj.SetValue(SaveColmunSortProperty, value);
        }
        private static void OnDataGridColumnAttachPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is DataGrid dataGrid))
            {
                throw new Exception("该附加属性只能应用于Datagrid");
            }
            var customColumns = GetDataGridCustomColumns(dataGrid);
            // Local function so the handler captures this grid and its custom columns.
            void refreshColumnMenu(object sender1, NotifyCollectionChangedEventArgs e1)
            {
                // Each rebuild lists only the custom columns not currently in the grid, each as an
                // unchecked item; checking one adds the column and unchecking removes it again.
                // Columns added by other means drop out of the menu at the next rebuild.
                var contextMenu = new MenuItem { Header = "添加列" };
                foreach (DataGridColumn item in customColumns)
                {
                    if (!dataGrid.Columns.Contains(item))
                    {
                        var menu = new MenuItem { Header = item.Header, IsCheckable = true };
                        menu.Click += (sender2, e2) =>
                        {
                            if (sender2 is MenuItem clickedMenu)
                            {
                                if (clickedMenu.IsChecked)
                                {
                                    dataGrid.Columns.Add(item);
                                }
                                else { dataGrid.Columns.Remove(item); }
                            }
                        };
                        contextMenu.Items.Add(menu);
                    }
                }
                if (dataGrid.ContextMenu == null)
                {
                    dataGrid.ContextMenu = new ContextMenu();
                }
                // Any earlier "add column" submenu is found by header and removed, so a rebuild
                // replaces it rather than stacking a second one. Items of any other type, such as
                // a Separator, are skipped.
                var removeSubContextMenu = dataGrid.ContextMenu.Items.OfType<MenuItem>().FirstOrDefault(i => i.Header == contextMenu.Header);
                if (removeSubContextMenu != null)
                {
                    dataGrid.ContextMenu.Items.Remove(removeSubContextMenu);
                }
                // Index 0 keeps the submenu first among any other context menu items.
                dataGrid.ContextMenu.Items.Insert(0, contextMenu);
            }
            // The menu is first built on the next change to the custom-column collection, not
            // here. This handler is attached on every change of the property, whatever the new
            // value.
            customColumns.CollectionChanged += refreshColumnMenu;
        }

        private static void OnSaveColmunSortPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is DataGrid dataGrid))
            {
                throw new Exception("该附加属性只能应用于Datagrid");
            }
            // Reads or creates the saved order for this grid and applies it. The immediate call
            // covers a grid whose columns already exist, and the Loaded handler repeats it each
            // time the grid loads. Each run also subscribes one more drag handler.
            System.Action restoreColumnSort = () =>
            {
                // After a header drag, the current display indices, listed in Columns order,
                // replace the stored array and are written back.
                dataGrid.ColumnHeaderDragCompleted += (object sender, DragCompletedEventArgs e1) =>
                {
                    if (dataGridColumnSortMap.ContainsKey(dataGrid))
                    {
                        dataGridColumnSortMap[dataGrid].Sort = dataGrid.Columns.Select(i => i.DisplayIndex).ToArray();
                        SqliteHelper.Instance(DBFileType.Durable).Update(dataGridColumnSortMap[dataGrid], false);
                    }
                };
                var rowHeaders = dataGrid.Columns.Select(i => i.Header);
                // A grid with no columns yet gets no record on this run.
                if (!rowHeaders.IsEmpty())
                {
                    // The key joins the header JSON, the ItemsSource binding path and the
                    // enclosing UserControl's type name, then hashes it. Renaming a header, the
                    // binding path or the control therefore starts a new saved order. A missing
                    // ItemsSource binding or parent UserControl contributes an empty part.
                    var dataGridName = JsonHelper.ToJson(rowHeaders) + "_" + dataGrid.GetBindingExpression(ItemsControl.ItemsSourceProperty)?.ParentBinding.Path.Path + "_" + dataGrid.FindParent<UserControl>()?.GetType().FullName;
                    dataGridName = MD5Helper.GetCustomMD5(dataGridName);
                    // An existing record is registered for this grid once; later runs skip that
                    // step but still reapply the saved order.
                    var colSort = SqliteHelper.Instance(DBFileType.Durable).Query<DataGridColumnSort>(r => r.DataGridName == dataGridName);
                    if (colSort != null)
                    {
                        if (!dataGridColumnSortMap.ContainsKey(dataGrid))
                        {
                            dataGridColumnSortMap.Add(dataGrid, colSort);
                            SqliteHelper.Instance(DBFileType.Durable).Update(colSort, false);
                        }
                        // The saved order applies only when its length equals the current column
                        // count. Entry i becomes the display index of column i, clamped into
                        // 0..Count-1: with three columns, saved [2, 0, 1] shows column 0 last, and
                        // a stored 5 becomes 2.
                        if (colSort.Sort?.Length == dataGrid.Columns.Count)
                        {
                            foreach (var item in dataGrid.Columns)
                            {
                                var displayIndex = colSort.Sort[dataGrid.Columns.IndexOf(item)];
                                if (displayIndex < 0)
                                {
                                    displayIndex = 0;
                                }
                                if (displayIndex >= dataGrid.Columns.Count)
                                {
                                    displayIndex = dataGrid.Columns.Count - 1;
                                }
                                item.DisplayIndex = displayIndex;
                            }
                        }
                    }
                    else if (!dataGridColumnSortMap.ContainsKey(dataGrid))
                    {
                        // With no saved record, the current display order is stored as a new one,
                        // once per grid.
                        dataGridColumnSortMap.Add(dataGrid, new DataGridColumnSort
                        {
                            DataGridName = dataGridName,
                            Sort = dataGrid.Columns.Select(i => i.DisplayIndex).ToArray(),
                        });
                        SqliteHelper.Instance(DBFileType.Durable).Add(dataGridColumnSortMap[dataGrid], false);
                    }
                }
            };

            dataGrid.Loaded += (sender2, e2) =>
            {
                restoreColumnSort.Invoke();
            };
            restoreColumnSort.Invoke();
        }

        /// <summary>
        /// Private, so a grid's collection is only set by GetDataGridCustomColumns.
        /// </summary>
        private static void SetDataGridCustomColumns(DataGrid obj, DispatcherObservableCollection<DataGridColumn> value)
        {
            obj.SetValue(DataGridCustomColumnsProperty, value);
        }
    }
}
