/*
 * Adds paging data to a DataGrid. Page size and effective row count are stored as attached
 * properties on the grid, and this control, placed inside the grid's visual tree, reads them
 * through its owner. When its template is applied, it finds the enclosing DataGrid and, if a
 * positive page size is set, creates a DataGridPageModel and registers itself so that
 * GetDataGridPage can find it from the grid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS
{
    public class DataGridPage : Control, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Registered with DataGrid as the owner type and read from the grid, not from this
        /// control.
        /// </summary>
        public static readonly DependencyProperty EffectiveCountProperty =
            DependencyProperty.RegisterAttached("EffectiveCount", typeof(int), typeof(DataGrid), new PropertyMetadata(0));
        public static readonly DependencyProperty PageSizeProperty =
            DependencyProperty.RegisterAttached("PageSize", typeof(int), typeof(DataGridPage), new PropertyMetadata(0));
        /// <summary>
        /// Lookup from grid to pager that keeps neither object alive; an entry goes away once its
        /// grid is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<DataGrid, DataGridPage> Map = new ConditionalWeakTable<DataGrid, DataGridPage>();

        static DataGridPage()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridPage),
                new FrameworkPropertyMetadata(typeof(DataGridPage)));
        }

        DataGridPageModel dataGridPageModel;

        public DataGridPage()
        {

        }

        public DataGrid DataGridOwner { get; set; }

        public DataGridPageModel DataGridPageModel
        {
            get
            {
                return dataGridPageModel; 
            }
            // Raises PropertyChanged so that bindings pick up the model once OnApplyTemplate
            // creates it.
            set { dataGridPageModel = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DataGridPageModel)));
            }
        }

        /// <summary>
        /// 有效的数据条数
        /// </summary>
        public int EffectiveCount
        {
            get
            {
                if (DataGridOwner == null)
                    return 0;
                return GetEffectiveCount(DataGridOwner);
            }
            set
            {
                SetEffectiveCount(DataGridOwner, value);
            }
        }

        /// <summary>
        /// 最大页码
        /// </summary>
        public int MaxPageIndex
        {
            get
            {
                if (PageSize == 0)
                {
                    return 1;
                }
                // Ceiling division: 45 rows at 20 per page give 2 + 1 = 3 pages, and 40 rows give
                // exactly 2. Zero rows, or a PageSize of 0, still report 1 page.
                int maxPageIndex = EffectiveCount / PageSize + (EffectiveCount % PageSize > 0 ? 1 : 0);
                if (maxPageIndex == 0)
                    return 1;
                return maxPageIndex;
            }
        }

        /// <summary>
        /// 分页数
        /// </summary>
        public int PageSize
        {
            get
            {
                if (DataGridOwner == null)
                    return 0;
                return GetPageSize(DataGridOwner);
            }
            set
            {
                SetPageSize(DataGridOwner, value);
            }
        }

        /// <summary>
        /// 获取分页容器
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <returns></returns>
        public static DataGridPage GetDataGridPage(DataGrid dataGrid)
        {
            // Returns null in design mode, or when no pager with a positive page size has
            // registered for this grid.
            if (!DesignerHelper.IsInDesignModeStatic)
            {
                DataGridPage page;
                if (Map.TryGetValue(dataGrid, out page))
                {
                    return page;
                }
            }
            return null;
        }
        public static int GetEffectiveCount(DataGrid obj)
        {
            return (int)obj.GetValue(EffectiveCountProperty);
        }

        public static int GetPageSize(DataGrid obj)
        {
            return (int)obj.GetValue(PageSizeProperty);
        }
        public static void SetEffectiveCount(DataGrid obj, int value)
        {
            obj.SetValue(EffectiveCountProperty, value);
        }
        public static void SetPageSize(DataGrid obj, int value)
        {
            obj.SetValue(PageSizeProperty, value);
        }

        public override void OnApplyTemplate()
        {
            // In design mode nothing runs, not even the base call.
            if (!DesignerHelper.IsInDesignModeStatic)
            {
                base.OnApplyTemplate();
                DataGridOwner = this.FindParent<DataGrid>();
                // PageSize reads the attached value of the grid just found, so paging stays off
                // unless that grid sets a positive PageSize.
                if (this.PageSize > 0)
                {
                    DataGridPageModel = new DataGridPageModel(this);
                    // Only the first pager applied for a grid is registered;
                    // ConditionalWeakTable.Add throws on a duplicate key, and this check avoids
                    // that.
                    if (!Map.TryGetValue(DataGridOwner, out _))
                    {
                        Map.Add(DataGridOwner, this);
                    }
                }
            }
        }
    }
}
