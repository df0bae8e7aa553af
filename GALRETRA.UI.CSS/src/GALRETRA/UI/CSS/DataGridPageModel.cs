/*
 * View model for client-side paging of a DataGrid. It works by installing a Filter on the grid's
 * view that lets only the current page's rows through. Setting PageIndex checks the value against
 * MaxPageIndex and clears the cached page. It then hands the value to a DelayNotification, whose
 * callback NavigatePage assigns the view's Filter again so the view re-evaluates each row. The
 * first FilterCallBack call after a reset builds SortList and the lookup map: rows are
 * pre-filtered, ordered by the first sort description, then cut to one page. Later calls only test
 * membership. Sorting, collection changes and Loaded each invalidate the cache or reset the page.
 */
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    public class DataGridPageModel : NotifyPropertyChanged
    {
        public DataGridPageModel(DataGridPage dataGridPage)
        {
            DataGridPage = dataGridPage;
            // Sorting clears the cached page, so the next filter pass rebuilds it in the new
            // order.
            DataGridPage.DataGridOwner.Sorting += DataGridOwner_Sorting;
            DataGridPage.DataGridOwner.Loaded += DataGridOwner_Loaded;
            // Next is enabled only below MaxPageIndex, and Previous only above page 1.
            NextPageCommand = new RelayCommand(new System.Action(DoNextPageCommand), (new System.Func<bool>(() =>
            {
                return PageIndex < DataGridPage.MaxPageIndex;
            })));

            PreviewPageCommand = new RelayCommand(new System.Action(DoPreviewPageCommand), (new System.Func<bool>(() =>
            {
                return PageIndex > 1;
            })));
            // This command has no CanExecute; the PageIndex setter rejects pages out of range.
            ToPageCommand = new RelayCommand<int>(new System.Action<int>(DoToPageCommand));
            PageIndexDelay = new DelayNotification<int>(NavigatePage, false, 600, true) { IsForceRefrush = false };
            CollectionViewSource.GetDefaultView(DataGridPage.DataGridOwner.Items).CollectionChanged += DataGrid_CollectionChanged;
        }

        public DataGridPage DataGridPage { get; }

        public string Description
        {
            // For page 3 of 12 this gives 第[3]页,共[12]页. N0 adds group separators to large numbers.
            get => $"第[{PageIndex:N0}]页,共[{DataGridPage.MaxPageIndex:N0}]页";
        }
        private readonly DelayNotification<int> PageIndexDelay;
        private Dictionary<object, object> map;

        public GALRETRA.UI.Utility.RelayCommand NextPageCommand { get; set; }

        public int PageIndex
        {
            get => pageIndex; set
            {
                // A value out of range is not stored, but the change is still raised, so a bound
                // input reverts to the current page. For example, 7 with MaxPageIndex 5 leaves the
                // page unchanged.
                if (value < 1 || value > DataGridPage.MaxPageIndex)
                {
                    RaisePropertyChanged(nameof(PageIndex));
                    return;
                }
                // Resetting the count and the cached page forces FilterCallBack to rebuild for the
                // new page.
                index = -1;
                SortList = null;
                Set(() => PageIndex, ref pageIndex, value);
                // The view is refreshed only later, when PageIndexDelay calls NavigatePage.
                PageIndexDelay.Value = value;
                SetPageIndexList();
            }
        }
        private int pageIndex;
        public List<int> PageIndexList { get => pageIndexList; set => Set(() => PageIndexList, ref pageIndexList, value); }
        private List<int> pageIndexList;
        public GALRETRA.UI.Utility.RelayCommand PreviewPageCommand { get; set; }
        /// <summary>
        /// Cached rows of the current page, where null means stale. Setting null also resets the
        /// effective-count index.
        /// </summary>
        public IEnumerable<object> SortList
        {
            get => sortList;
            set
            {
                sortList = value;
                if (value == null)
                {
                    index = -1;
                }
            }
        }
        private IEnumerable<object> sortList;
        public GALRETRA.UI.Utility.RelayCommand<int> ToPageCommand { get; set; }

        /// <summary>
        /// 设置区间查询
        /// </summary>
        public bool FilterCallBack(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A PageSize of 0 turns paging off, and every non-null row passes.
            if (DataGridPage.PageSize == 0)
            {
                return true;
            }
            if (SortList == null)
            {
                // When filtering is on, the Filt function of the first DataGridFilter entry
                // pre-filters the whole source, with false as its second argument.
                if (DataGridFilter.GetCanFilter(DataGridPage.DataGridOwner))//有筛选,直接给一个确切的值
                {
                    Func<object, bool, bool> filter = DataGridFilter.GetFilters(DataGridPage.DataGridOwner).FirstOrDefault().Filt;
                    SortList = DataGridPage.DataGridOwner.ItemsSource.ToList().Where(i => filter(i, false)).ToList();
                }
                else
                {
                    SortList = DataGridPage.DataGridOwner.ItemsSource.ToList();
                }
                // Only the first sort description is used. Its PropertyName is split on '.' into a
                // path for ObjectHelpers.GetObj. With PageIndex 3 and PageSize 20, the code skips
                // 40 rows and takes 20, which gives rows 41 to 60.
                if (!DataGridPage.DataGridOwner.Items.SortDescriptions.IsEmpty())
                {
                    SortDescription sort = DataGridPage.DataGridOwner.Items.SortDescriptions.FirstOrDefault();

                    switch (sort.Direction)
                    {
                        case ListSortDirection.Ascending:
                            SortList = SortList.OrderBy(i => ObjectHelpers.GetObj(i, sort.PropertyName.Split('.').ToList())).Skip((PageIndex - 1) * DataGridPage.PageSize).Take(DataGridPage.PageSize).ToList();
                            break;
                        case ListSortDirection.Descending:
                            SortList = SortList.OrderByDescending(i => ObjectHelpers.GetObj(i, sort.PropertyName.Split('.').ToList())).Skip((PageIndex - 1) * DataGridPage.PageSize).Take(DataGridPage.PageSize).ToList();
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    SortList = SortList.Skip((PageIndex - 1) * DataGridPage.PageSize).Take(DataGridPage.PageSize).ToList();
                }
                // ToDictionary throws on a repeated key, so rows on one page must be distinct by
                // Equals.
                map = sortList.ToDictionary(i => i, i => i);
            }
            // The index starts at -1, so the first row reports 0 and the nth row reports n-1.
            if (canSetEffectiveCount)
            {
                index++;
                DataGridPage.SetEffectiveCount(DataGridPage.DataGridOwner, index);
            }

            // Visibility is a dictionary lookup against the page built above.
            return map.ContainsKey(obj);
        }

        /// <summary>
        /// Builds up to nine page numbers, starting at PageIndex minus 4 and keeping only values
        /// from 1 to MaxPageIndex. PageIndex 6 with a max of 20 gives 2 to 10. PageIndex 2 gives 1
        /// to 9, and a max of 3 gives 1 to 3.
        /// </summary>
        public void SetPageIndexList()
        {
            List<int> result = new List<int>();
            int count = 0, index = 0;
            while (result.Count < 9 && count <= DataGridPage.MaxPageIndex)
            {
                count = PageIndex - 4 + index;
                if (count > 0 && count <= DataGridPage.MaxPageIndex)
                {
                    result.Add(count);
                }
                index++;
            }
            // The list is replaced, and Description refreshed, only when the new window is not
            // empty and its sum differs from the current list's. A null current list always
            // differs.
            if (PageIndexList?.Sum() != result.Sum() && !result.IsEmpty())
            {
                PageIndexList = result;
                RaisePropertyChanged(() => Description);
            }
        }

        private void DataGrid_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // PageIndex is 0 only before any valid page has been set.
            if (DataGridPage.PageSize > 0)
            {
                if (PageIndex == 0)
                {
                    PageIndex = 1;
                }
                // Clearing the cache makes the next filter pass read the changed data.
                SortList = null;
                if ((sender as ItemCollection).Count == 0)
                {
                    //缩筛无数据回到第一页
                    PageIndex = 0;
                    PageIndex = 1;
                }
            }
        }
        /// <summary>
        /// Setting page 1 on Loaded triggers the first NavigatePage through the delay.
        /// </summary>
        private void DataGridOwner_Loaded(object sender, RoutedEventArgs e)
        {
            PageIndex = 1;
        }

        private void DataGridOwner_Sorting(object sender, DataGridSortingEventArgs e)
        {
            index = -1;
            SortList = null;
        }

        private void DoNextPageCommand()
        {
            PageIndex++;
        }

        private void DoPreviewPageCommand()
        {
            PageIndex--;
        }

        private void DoToPageCommand(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        private int index = -1;
        private bool canSetEffectiveCount = true;

        /// <summary>
        /// If the view already has a Filter, FilterReseting listeners run first. The same Filter is
        /// then assigned again, which makes the view refresh. A filter that is not this model's
        /// (its Target differs) turns off effective-count reporting, which only the else branch
        /// turns back on. With no filter, FilterCallBack is installed.
        /// </summary>
        private void NavigatePage(int index)
        {
            if (DataGridPage.DataGridOwner != null && DataGridPage.PageSize > 0)
            {
                if (DataGridPage.DataGridOwner.Items.Filter != null)
                {
                    if (DataGridPage.DataGridOwner.Items.Filter.Target != this)
                    {
                        canSetEffectiveCount = false;
                    }
                    FilterReseting?.Invoke(DataGridPage.DataGridOwner);
                    DataGridPage.DataGridOwner.Items.Filter = DataGridPage.DataGridOwner.Items.Filter;
                }
                else
                {
                    canSetEffectiveCount = true;
                    DataGridPage.DataGridOwner.Items.Filter = FilterCallBack;
                }
                SetPageIndexList();
            }
            RaisePropertyChanged(() => Description);
        }

        /// <summary>
        /// dataGrid的Filter字段被重置时发生
        /// </summary>
        public static event System.Action<DataGrid> FilterReseting;
    }
}
