/*
 * Serves as the generic base for view models that query system records for one day. The
 * constructor subscribes to account and customer data from DataCoach, runs a first search and
 * creates a 300 ms delay trigger for the filter text. Choosing a customer rebuilds the account
 * list through the overridable OnCsrAccount. Search runs the derived DoSearchCommand inside a
 * loading view keyed by the SearchCommand name, and derived view models release that key once
 * their last result batch arrives. Coach keeps the raw batches so a filter change can rebuild
 * ItemsSource without a new request.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public abstract class BaseSysQueryViewModel<T> : BaseViewModel
    {
        ///<summary>延时执行触发器</summary>
        private readonly DelayNotification<string> DelayNotification;

        private Visibility accountVisibility;
        /// <summary>
        /// Each account is paired with a Visibility; the base marks every entry Visible, and a
        /// derived list can collapse a placeholder entry.
        /// </summary>
        private IEnumerable<KeyValuePair<CsrAccount, Visibility>> csrAccountList;
        private IEnumerable<CsrCustomer> customerList;
        private Visibility customerVisibility;

        /// <summary>所有加载的数据</summary>
        protected readonly List<object> Coach = new List<object>();

        /// <summary>
        /// Starts empty so that the Contains(Filter) checks in derived classes match every row
        /// before the user types anything.
        /// </summary>
        private string filter = string.Empty;
        private List<T> itemsSource = new List<T>();
        /// <summary>
        /// Nullable so that "nothing selected" stays distinct from a pair whose Key is null.
        /// </summary>
        private KeyValuePair<CsrAccount, Visibility>? selectedCsrAccount;
        private CsrCustomer selectedCustomer;
        /// <summary>
        /// Defaults to today at midnight; it is used as both the start and the end of the query
        /// range and in the export file name.
        /// </summary>
        private DateTime selectedDate = DateTime.Now.Date;

        /// <summary>
        /// The subscriptions come first, so incoming account and customer lists reach OnCsrAccount
        /// and OnCsrCustomer.
        /// </summary>
        public BaseSysQueryViewModel()
        {
            //查询
            SearchCommand = new RelayCommand( () =>
            {
                Search();
            });
            //Excel导出
            ExcelExportCommand = new RelayCommand<DataGrid>(DoExcelExportCommand);
            //加载自然人账户
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            //加载自然人客户
            DataCoach.Instance.SubEvent<CsrCustomer>(OnCsrCustomer);
            //查询数据源
            Search();
            //延时执行触发器
            DelayNotification = new DelayNotification<string>(FilterChange,
                needDefault: true, millisecondsTimeout: 300, invoking: true);
            CustomerCallBackCommand = new CallBackCommand(DoCustomerCallBackCommand);
            AccountCallBackCommand = new CallBackCommand(DoAccountCallBackCommand);
        }

        ///<summary>账户列表回调</summary>
        public CallBackCommand AccountCallBackCommand { get; set; }

        ///<summary>系统管理用户列名</summary>
        public Visibility AccountVisibility
        {
            get { return accountVisibility; }
            set { Set(() => AccountVisibility, ref accountVisibility, value); }
        }

        ///<summary>系统用户列表</summary>
        public IEnumerable<KeyValuePair<CsrAccount, Visibility>> CsrAccountList
        {
            get { return csrAccountList; }
            set { Set(() => CsrAccountList, ref csrAccountList, value); }
        }

        ///<summary>客户列表回调</summary>
        public CallBackCommand CustomerCallBackCommand { get; set; }

        ///<summary>客户列表</summary>
        public IEnumerable<CsrCustomer> CustomerList
        {
            get { return customerList; }
            set { Set(() => CustomerList, ref customerList, value); }
        }

        ///<summary>系统管理用户列名</summary>
        public Visibility CustomerVisibility
        {
            get { return customerVisibility; }
            set { Set(() => CustomerVisibility, ref customerVisibility, value); }
        }

        /// <summary>导出工作薄名称</summary>
        public abstract string ExportName { get; }

        /// <summary>Excel导出命令</summary>
        public RelayCommand<DataGrid> ExcelExportCommand { get; set; }

        ///<summary>模糊搜索触发值</summary>
        public string Filter
        {
            get { return filter; }
            set
            {
                Set(() => Filter, ref filter, value);
                // Every write is also pushed to the delay trigger, which then calls FilterChange
                // according to its 300 ms timeout setting.
                DelayNotification.Value = value;
            }
        }

        /// <summary>数据源</summary>
        public List<T> ItemsSource
        {
            get { return itemsSource; }
            set { Set(() => ItemsSource, ref itemsSource, value); }
        }

        /// <summary>查询命令</summary>
        public RelayCommand SearchCommand { get; set; }

        public KeyValuePair<CsrAccount, Visibility>? SelectedCsrAccount
        {
            get { return selectedCsrAccount; }
            set { Set(() => SelectedCsrAccount, ref selectedCsrAccount, value); }
        }

        public CsrCustomer SelectedCustomer
        {
            get { return selectedCustomer; }
            set
            {
                Set(() => SelectedCustomer, ref selectedCustomer, value);
                if (value != null)
                {
                    // The "全部" pseudo-customer hides the account selector and any real customer
                    // shows it; the account list is then rebuilt from DataCoach for the new
                    // selection.
                    AccountVisibility = value.ShortName.Contains("全部") ? Visibility.Collapsed : Visibility.Visible;
                    OnCsrAccount(DataCoach.Instance.GetDataList<CsrAccount>());
                }
            }
        }

        ///<summary>筛选日期</summary>
        public DateTime SelectedDate
        {
            get { return selectedDate; }
            set
            {
                Set(() => SelectedDate, ref selectedDate, value);
            }
        }

        /// <summary>主键选择器</summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public abstract object KeySelector(T arg);

        public virtual void OnCsrAccount(List<CsrAccount> obj)
        {
            // Keeps every account when no customer is selected or the customer ID is 0; otherwise
            // it keeps only matching IDs. For example, with customer 5 selected, only accounts
            // whose CustomerID is 5 remain.
            var customerID = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();

            CsrAccountList = customerID.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));

            // Casting to nullable first makes FirstOrDefault yield null on an empty list instead
            // of a default pair.
            SelectedCsrAccount = CsrAccountList.Select(i => (KeyValuePair<CsrAccount, Visibility>?)i).FirstOrDefault();
        }

        /// <summary>查询命令</summary>
        /// <returns></returns>
        protected abstract bool DoSearchCommand();

        /// <summary>模糊搜索执行动作</summary>
        protected abstract void FilterChange(string filter);

        /// <summary>
        /// Matches the upper-cased filter against the account name, the name's pinyin initials or
        /// the account ID, then pages the result. For example, pageNum 2 with pageSize 20 skips 40
        /// matches and returns up to 20. When _filter.IsEmpty() is true, every account passes.
        /// </summary>
        private IList DoAccountCallBackCommand(string filter, int pageNum, int pageSize)
        {
            var _filter = filter?.ToUpper();
            return CsrAccountList.Where(i => _filter.IsEmpty() ||
            i.Key.AccountName.ToUpper().Contains(_filter) ||
            Chinese2Spell.FirstPY(i.Key.AccountName).ToUpper().Contains(_filter) ||
            i.Key.AccountID.ToString().Contains(_filter))
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();
        }

        private IList DoCustomerCallBackCommand(string filter, int pageNum, int pageSize)
        {
            var _filter = filter?.ToUpper();
            // FullName is compared through ?. and == true, so a null FullName simply fails that
            // test.
            return CustomerList.Where(i => _filter.IsEmpty() ||
                i.ShortName.ToUpper().Contains(_filter) ||
                i.FullName?.ToUpper().Contains(_filter) == true ||
                Chinese2Spell.FirstPY(i.ShortName).ToUpper().Contains(_filter) ||
                Chinese2Spell.FirstPY(i.FullName).ToUpper().Contains(_filter))
                    .Skip(pageNum * pageSize)
                    .Take(pageSize)
                    .ToList();
        }

        private void DoExcelExportCommand(DataGrid obj)
        {
            // The file name is ExportName followed by SelectedDate in yyyyMMdd form.
            var excelName = $"{ExportName}{SelectedDate:yyyyMMdd}";
            ExcelHelper.ExportData(obj, excelName);
        }

        ///<summary>更新自然人客户列表</summary>
        private void OnCsrCustomer(List<CsrCustomer> obj)
        {
            // Works on a copy, so inserting the placeholder leaves the caller's list untouched.
            var customers = obj.ToList();
            // Customer ID 0 stands for all customers. OrderBy is stable, so this entry stays ahead
            // of any customer whose ID is 0 or more.
            customers.Insert(0, new CsrCustomer { CustomerID = 0, ShortName = "全部", FullName = "全部" });
            CustomerList = customers.OrderBy(i => i.CustomerID);
            // Going through the property setter also recomputes AccountVisibility and rebuilds the
            // account list.
            SelectedCustomer = CustomerList.FirstOrDefault();
            AccountVisibility = SelectedCustomer != null && !SelectedCustomer.ShortName.Contains("全部") ? Visibility.Visible : Visibility.Collapsed;
            // The count includes the placeholder, so the selector shows only when at least one
            // real customer exists.
            CustomerVisibility = CustomerList.Count() > 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>查询</summary>
        private void Search()
        {
            // The lambda ignores changeTitle and returns DoSearchCommand's result. The title drops
            // "历史" from ExportName.
            LoadingView.Show(changeTitle => DoSearchCommand(), $"正在查询[{ExportName.Replace("历史", "")}]", nameof(SearchCommand));
        }
    }
}
