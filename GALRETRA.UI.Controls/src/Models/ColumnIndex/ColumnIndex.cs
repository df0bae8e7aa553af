/*
 * Stores each DataGrid's column order and visibility in a durable SQLite table and binds the
 * grid's columns to those stored values. When the IsOpen attached property changes on a grid,
 * ColumnDataProxy waits until the grid is initialized. It then adds a context-menu item that opens
 * the ColumnIsShow dialog, and binds each column's DisplayIndex and Visibility two-way to
 * ColumnDataManager entries addressed by grid name and column position. Every assignment to a
 * ColumnData's Index or Visibility raises one static event, which the manager singleton handles by
 * saving that grid's whole list as JSON. ColumnDataTable converts between a row's JSON Value and a
 * ColumnDataList.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.Controls.Models.ColumnIndex
{
    /// <summary>
    /// Saved state of one column, its position and visibility, plus the owning grid's key. The key
    /// is left out of the JSON and refilled from the table row on load.
    /// </summary>
    public class ColumnData : NotifyPropertyChanged
    {
        public ColumnData()
        {
        }

        /// <summary>
        /// Index is assigned through its setter, so building an entry this way raises
        /// ColumnIndexChanged.
        /// </summary>
        public ColumnData(int index, string key)
        {
            this.Key = key;
            this.Index = index;
        }

        /// <summary>
        /// Static, so a single handler attached here hears changes from the entries of every grid,
        /// with the changed entry passed as the argument.
        /// </summary>
        public static event ColumnIndexChangedHandle ColumnIndexChanged;

        [JsonIgnore]
        public string Key { get; set; }

        int index;
        public int Index
        {
            // Negative stored values read as 0, e.g. -1 gives 0, so the bound DisplayIndex never
            // gets a negative number from here.
            get => Math.Max(0, index);
            set
            {
                this.Set(ref index, value);
                // Raised after every assignment, even one that leaves the value unchanged, and
                // once the manager listens each raise triggers a full save.
                ColumnIndexChanged?.Invoke(this);
            }
        }

        Visibility visibility;
        public Visibility Visibility
        {
            get => visibility;
            set
            {
                this.Set(ref visibility, value);
                ColumnIndexChanged?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Column entries of one grid, where position in List matches the column's position in the
    /// grid's Columns when the bindings were made.
    /// </summary>
    public class ColumnDataList
    {
        // 给Json占位
        public List<ColumnData> List = new List<ColumnData>();

        public ColumnDataList(string key)
        {
            this.Key = key;
        }
        public ColumnDataList(List<ColumnData> list, string key)
        {
            this.List = list;
            this.Key = key;
        }

        // 指代当前属于的 MyDataGrid.Name
        public string Key { get; set; }

        /// <summary>
        /// Reading or writing past the end first pads List with new entries whose Index equals
        /// their position, e.g. Count 2 and index 4 adds entries with Index 2, 3 and 4.
        /// </summary>
        public ColumnData this[int index]
        {
            get
            {
                // 正常流程下不会创建
                while (this.List.Count <= index)
                {
                    this.List.Add(new ColumnData(this.List.Count, this.Key));
                }

                var columnData = this.List[index];

                // A stored Index past the last position is pulled back to Count - 1, e.g. Index 5
                // in a three-entry list becomes 2. This assignment raises ColumnIndexChanged and
                // so saves the list.
                if (columnData.Index >= this.List.Count)
                {
                    columnData.Index = this.List.Count - 1;
                }

                return columnData;
            }
            set
            {
                // 正常流程下不会创建
                while (this.List.Count <= index)
                {
                    this.List.Add(new ColumnData(this.List.Count, this.Key));
                }

                this.List[index] = value;
            }
        }
    }

    /// <summary>
    /// Process-wide map from grid name to column list, mirrored to the durable database.
    /// </summary>
    public class ColumnDataManager
    {
        #region Self

        static ColumnDataManager instance;
        /// <summary>
        /// Runs on first Instance access. The table is created before it is queried, then every
        /// stored row is loaded into the map.
        /// </summary>
        private ColumnDataManager()
        {
            // 建表
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ColumnDataTable>();

            // 查询基础信息
            foreach (var item in SqliteHelper.Instance(DBFileType.Durable)
                .QueryList<ColumnDataTable>())
            {
                ColumnIndexListMap.Add(item.Key, item.ColumnDataList);
            }

            // Attached only after loading, so any ColumnIndexChanged raised while the stored lists
            // are rebuilt reaches no save handler here.
            ColumnData.ColumnIndexChanged += ColumnData_ColumnIndexChanged;
        }

        #endregion

        public static ColumnDataManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ColumnDataManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Binding paths built by ColumnDataProxy resolve their first step against this map through
        /// the string indexer below.
        /// </summary>
        public Dictionary<string, ColumnDataList> ColumnIndexListMap = new Dictionary<string, ColumnDataList>();
        public ColumnDataList this[string key]
        {
            get
            {
                // An unseen grid name gets an empty list, and a row holding it is added at once.
                // The change handler afterwards only updates rows.
                if (!ColumnIndexListMap.ContainsKey(key))
                {
                    ColumnIndexListMap.Add(key, new ColumnDataList(key));

                    SqliteHelper.Instance(DBFileType.Durable)
                        .Add(new ColumnDataTable()
                        {
                            Key = key,
                            ColumnDataList = this.ColumnIndexListMap[key],
                        }, false);
                }

                return ColumnIndexListMap[key];
            }
            set
            {
                // Setting an existing key is ignored, and the list already in the map stays.
                if (!ColumnIndexListMap.ContainsKey(key))
                {
                    ColumnIndexListMap.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Every change saves the whole list for that grid. The list is read here, on the thread
        /// that changed it, and SqliteHelper's write queue runs the saves in the order of the
        /// changes.
        /// </summary>
        private void ColumnData_ColumnIndexChanged(ColumnData columnIndex)
        {
            // The entry's Key only picks the grid, and the map's whole current list is saved, so
            // one changed column rewrites every column of that grid.
            var columnDataList = this.ColumnIndexListMap[columnIndex.Key];
            var columnDataTable = new ColumnDataTable()
            {
                Key = columnIndex.Key,
                ColumnDataList = columnDataList,
            };

            SqliteHelper
                .Instance(DBFileType.Durable)
                .Update(columnDataTable);
        }
    }

    /// <summary>
    /// Database row where Key is the grid name and Value is the compact JSON array of that grid's
    /// entries.
    /// </summary>
    [Chloe.Annotations.Table]
    public class ColumnDataTable
    {
        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public string Key { get; set; }

        [Chloe.Annotations.NotMapped]
        public ColumnDataList ColumnDataList
        {
            // Each read parses Value again, so callers get new objects, not the ones held in the
            // manager's map. Key is copied into each entry because the JSON lacks it.
            get
            {
                var list = JsonHelper.ToObject<List<ColumnData>>(this.Value);

                foreach (var item in list)
                {
                    item.Key = this.Key;
                }

                return new ColumnDataList(list, this.Key);
            }
            set
            {
                // Only Index and Visibility reach the JSON, since Key is ignored by the
                // serializer.
                this.Value = value.List.ToList().ToJson(Formatting.None);
            }
        }

        public string Value { get; set; }
    }

    public class ColumnDataProxy
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.RegisterAttached("IsOpen", typeof(bool), typeof(ColumnDataProxy), new PropertyMetadata(false, OnIsOpenChanged));

        public static bool GetIsOpen(DataGrid obj) => (bool)obj.GetValue(IsOpenProperty);

        public static void SetIsOpen(DataGrid obj, bool value)
        {
            obj.SetValue(IsOpenProperty, value);
        }

        /// <summary>
        /// Only subscribes here, and the columns are read later, in Dg_Initialized.
        /// </summary>
        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DataGrid dataGrid)
            {
                dataGrid.Initialized += Dg_Initialized;
            }
        }

        private static void Dg_Initialized(object sender, EventArgs e)
        {
            if (sender is DataGrid dg)
            {
                if (dg.ContextMenu == null)
                {
                    dg.ContextMenu = new ContextMenu();
                }

                // The header-text check keeps the menu item, and the bindings set up below, from
                // being added twice to the same grid.
                if (!dg.ContextMenu.Items.OfType<System.Windows.Controls.MenuItem>().Any(i => i.Header?.ToString() == "标题显示状态"))
                {
                    var menuItem = new System.Windows.Controls.MenuItem();
                    menuItem.Click += (sender_, e_) =>
                    {
                        List<Visibility> visibilities;
                        // One row per column: its header, the saved visibility at the column's
                        // position, and a ControlVisibility that is Visible only when the column's
                        // Visibility binding path ends in "].Visibility", as paths made by
                        // SetBinding do. List is read directly, so it needs an entry at each
                        // column position.
                        visibilities = ColumnIsShow.Show(dg.Columns.Select(i => new ColumnVisibility(
                            i.Header,
                            ColumnDataManager.Instance[dg.Name].List[dg.Columns.IndexOf(i)].Visibility,
                            BindingOperations.GetBinding(i, DataGridColumn.VisibilityProperty)?.Path?.Path.EndsWith("].Visibility") == true ? Visibility.Visible : Visibility.Collapsed)));

                        // Null means the dialog was not confirmed, and nothing changes then.
                        if (visibilities != null)
                        {
                            foreach (var item in ColumnDataManager.Instance[dg.Name].List)
                            {
                                // The entry at position i takes the dialog's i-th choice, and each
                                // assignment raises ColumnIndexChanged and saves.
                                item.Visibility = visibilities[ColumnDataManager.Instance[dg.Name].List.IndexOf(item)];
                            }
                        }
                    };

                    menuItem.Header = "标题显示状态";

                    dg.ContextMenu.Items.Add(menuItem);

                    var name = dg.Name;
                    foreach (var item in dg.Columns)
                    {
                        SetBinding(dg, name, item, "Index", DataGridColumn.DisplayIndexProperty);
                        SetBinding(dg, name, item, "Visibility", DataGridColumn.VisibilityProperty);
                    }
                }
            }
        }

        /// <summary>
        /// A column that already has a binding on the property keeps it. Otherwise it is bound
        /// two-way to the manager, e.g. grid "Orders" column 2 gets path "[Orders][2].Index", which
        /// resolves through the manager's string indexer and then the list's padding int indexer,
        /// so dragging a column writes back and saves.
        /// </summary>
        private static void SetBinding(DataGrid dg, string name, DataGridColumn item, string propertyName, DependencyProperty dependencyProperty)
        {
            var binding = BindingOperations.GetBinding(item, dependencyProperty);

            if (binding == null)
            {
                binding = new Binding()
                {
                    Source = ColumnDataManager.Instance,
                    Path = new PropertyPath($"[{name}][{dg.Columns.IndexOf(item)}].{propertyName}"),
                    Mode = BindingMode.TwoWay,
                };
                BindingOperations.SetBinding(item, dependencyProperty, binding);
            }
        }
    }
}
