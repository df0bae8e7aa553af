/*
 * A generic base view model for history query screens: it filters by customer and account, runs
 * searches behind a loading view, exports the grid to Excel, and can export once automatically at
 * a stored time of day. The constructor loads or creates this screen's export setting in the
 * durable SQLite store, arms the auto-export, wires the commands, subscribes to account and
 * customer data events, and runs a first search. A customer event fills CustomerList and selects
 * its first entry, and that selection then rebuilds the account list. Subclasses supply
 * ExportName, KeySelector, DoSearchCommand and FilterChange, and may override CheckAccount and
 * OnCsrAccount.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public abstract class BaseHistoryViewModel<T> : BaseViewModel
    {
        /// <summary>
        /// Built from FilterChange and a 300 delay; the Filter setter hands it every new value, so
        /// FilterChange is driven through this object rather than called directly.
        /// </summary>
        private readonly DelayNotification<string> DelayNotification;
        /// <summary>
        /// OnCsrAccount pairs every account with Visibility.Visible.
        /// </summary>
        private List<KeyValuePair<CsrAccount, Visibility>> csrAccountList;
        private List<CsrCustomer> customerList;
        private Visibility customerVisibility;
        private string filter = string.Empty;
        private List<T> itemsSource = new List<T>();
        private KeyValuePair<CsrAccount, Visibility>? selectedCsrAccount;
        private CsrCustomer selectedCustomer;
        private DateTime selectedDate = DateTime.Now.Date;
        private RelayCommand autoExportCommand;
        /// <summary>
        /// A one-shot timer for the pending auto-export; TryStartAutoExport treats null as "not
        /// armed" and only creates a timer when this is null.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer dispatcherTimer;
        private DateTime endDate;

        public BaseHistoryViewModel(DataGrid dataGrid)
        {
            EndDate = DateTime.Now.Date;
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<Models.QueryTimeExportSetting>();
            // Keyed on GetType().FullName, so each concrete subclass keeps its own settings row.
            QueryTimeExportSetting = SqliteHelper.Instance(DBFileType.Durable).Query<Models.QueryTimeExportSetting>(i => i.Type == GetType().FullName);
            if(QueryTimeExportSetting == null)
            {
                QueryTimeExportSetting = new Models.QueryTimeExportSetting(this);
                SqliteHelper.Instance(DBFileType.Durable).Add(QueryTimeExportSetting, false);
            }

            // If auto-export is on and today's export time has already passed, this exports at
            // once instead of arming a timer.
            TryStartAutoExport();

            SearchCommand = new RelayCommand(() =>
            {
                Search();
            });
            ExcelExportCommand = new RelayCommand<DataGrid>(DoExcelExportCommand);
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.SubEvent<CsrCustomer>(OnCsrCustomer);
            Search();
            // The Filter setter writes to this object, so Filter must not be assigned before this
            // line runs.
            DelayNotification = new DelayNotification<string>(FilterChange, true, 300, true);
            CustomerCallBackCommand = new CallBackCommand(DoCustomerCallBackCommand);
            AccountCallBackCommand = new CallBackCommand(DoAccountCallBackCommand);
            DataGrid = dataGrid;
        }

        public Models.QueryTimeExportSetting QueryTimeExportSetting { get; set; }
        public CallBackCommand AccountCallBackCommand { get; set; }
        public List<KeyValuePair<CsrAccount, Visibility>> CsrAccountList { get { return csrAccountList; } set { Set(() => CsrAccountList, ref csrAccountList, value); } }
        public CallBackCommand CustomerCallBackCommand { get; set; }
        public List<CsrCustomer> CustomerList { get { return customerList; } set { Set(() => CustomerList, ref customerList, value); } }
        public Visibility CustomerVisibility { get { return customerVisibility; } set { Set(() => CustomerVisibility, ref customerVisibility, value); } }

        public abstract string ExportName { get; }

        public RelayCommand<DataGrid> ExcelExportCommand { get; set; }

        /// <summary>
        /// Raises the property change first, then passes the value on to the delayed FilterChange
        /// call.
        /// </summary>
        public string Filter { get { return filter; } set { Set(() => Filter, ref filter, value); DelayNotification.Value = value; } }

        public List<T> ItemsSource { get { return itemsSource; } set { Set(() => ItemsSource, ref itemsSource, value); } }

        public abstract object KeySelector(T arg);
        public RelayCommand SearchCommand { get; set; }

        public KeyValuePair<CsrAccount, Visibility>? SelectedCsrAccount { get { return selectedCsrAccount; } set { Set(() => SelectedCsrAccount, ref selectedCsrAccount, value); } }
        /// <summary>
        /// Each new customer re-filters the full account list from DataCoach and reselects its
        /// first account.
        /// </summary>
        public CsrCustomer SelectedCustomer { get { return selectedCustomer; } set { Set(() => SelectedCustomer, ref selectedCustomer, value); OnCsrAccount(DataCoach.Instance.GetDataList<CsrAccount>()); } }
        public DateTime SelectedDate { get { return selectedDate; } set { Set(() => SelectedDate, ref selectedDate, value); } }

        public DateTime EndDate { get { return endDate; } set { Set(() => EndDate, ref endDate, value); } }
        protected readonly List<object> Coach = new List<object>();
        public ICommand AutoExportCommand
        {
            get
            {
                if (autoExportCommand == null)
                {
                    autoExportCommand = new RelayCommand(AutoExport);
                }
                return autoExportCommand;
            }
        }
        public DataGrid DataGrid { get; }

        public virtual void OnCsrAccount(List<CsrAccount> obj)
        {
            // With no customer selected or a CustomerID of 0, every account is kept; with
            // CustomerID 7, only accounts whose CustomerID is 7 remain.
            var temp = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            CsrAccountList = temp.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            // Casting to the nullable pair makes an empty list give null instead of a default
            // pair.
            SelectedCsrAccount = CsrAccountList.Select(i => (KeyValuePair<CsrAccount, Visibility>?)i).FirstOrDefault();
        }

        protected abstract bool DoSearchCommand();

        protected virtual bool CheckAccount(CsrAccount account)
        {
            return true;
        }

        protected abstract void FilterChange(string filter);

        /// <summary>
        /// Returns one page for the account picker: a case-insensitive match on the name, on its
        /// Chinese2Spell.FirstPY form or on the AccountID digits, also filtered by CheckAccount.
        /// For example, pageNum 2 with pageSize 20 skips 40 matches and returns up to the next 20.
        /// </summary>
        private IList DoAccountCallBackCommand(string filter, int pageNum, int pageSize)
        {
            string filterUpper = filter?.ToUpper();
            return CsrAccountList.Where(i => ((filterUpper.IsEmpty() ||
           i.Key.AccountName.ToUpper().Contains(filterUpper) ||
            Chinese2Spell.FirstPY(i.Key.AccountName).ToUpper().Contains(filterUpper) ||
           i.Key.AccountID.ToString().Contains(filterUpper)) && CheckAccount(i.Key))).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// The customer picker's version matches ShortName, FullName and the FirstPY form of each,
        /// using the same paging.
        /// </summary>
        private IList DoCustomerCallBackCommand(string filter, int pageNum, int pageSize)
        {
            string filterUpper = filter?.ToUpper();
            return CustomerList.Where(i => filterUpper.IsEmpty() ||
            i.ShortName.ToUpper().Contains(filterUpper) ||
            i.FullName.ToUpper().Contains(filterUpper) ||
            Chinese2Spell.FirstPY(i.ShortName).ToUpper().Contains(filterUpper) ||
             Chinese2Spell.FirstPY(i.FullName).ToUpper().Contains(filterUpper)
            ).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        private void DoExcelExportCommand(DataGrid obj)
        {
            // The file name is ExportName followed by SelectedDate in yyyyMMdd form.
            ExcelHelper.ExportData(obj, $"{ExportName}{SelectedDate:yyyyMMdd}");
        }

        private void OnCsrCustomer(List<CsrCustomer> obj)
        {
            var temp = obj.ToList();
            // Sorting by CustomerID means the customer selected automatically is the one with the
            // lowest ID.
            CustomerList = temp.OrderBy(i => i.CustomerID).ToList();
            SelectedCustomer = CustomerList.FirstOrDefault();
            // The customer picker is shown only when there is more than one customer to choose
            // from.
            CustomerVisibility = CustomerList.Count() > 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void Search()
        {
            // DoSearchCommand runs inside the loading view, and the view's title is built from
            // ExportName.
            LoadingView.Show((changeTitle) =>
            {
                return DoSearchCommand();
            }, "正在查询[" + ExportName.Replace("历史", "") + "]", "SearchCommand", 1, 5000);
        }

        /// <summary>
        /// 自动导出
        /// </summary>
        private void AutoExport()
        {
            // A null result leaves the stored setting and the timer untouched.
            Models.QueryTimeExportSetting setting = AutoExportWindow.Show(QueryTimeExportSetting);
            if (setting != null)
            {
                QueryTimeExportSetting = setting;
                SqliteHelper.Instance(DBFileType.Durable).Update(QueryTimeExportSetting, false);
                TryStartAutoExport();
            }
        }

        private void TryStartAutoExport()
        {
            if (QueryTimeExportSetting == null || !QueryTimeExportSetting.IsStart)
            {
                StopTimer();
            }
            else
            {
                if (dispatcherTimer == null)
                {
                    // With an export time of 18:00 and a current time of 17:30, the timer interval
                    // is 30 minutes.
                    if (QueryTimeExportSetting.ExportTimeSpan > DateTime.Now.TimeOfDay)
                    {
                        dispatcherTimer = new System.Windows.Threading.DispatcherTimer()
                        {
                            Interval = (QueryTimeExportSetting.ExportTimeSpan - DateTime.Now.TimeOfDay)
                        };
                        dispatcherTimer.Tick += DispatcherTimer_Tick;
                        dispatcherTimer.Start();
                    }
                    else
                    {
                        TryExport();
                    }
                }
            }
        }

        private void TryExport()
        {
            DoSearchCommand();
            System.Threading.Tasks.Task.Run(() =>
            {
                // The search runs first; after 3 s on a worker thread, the export is marshalled to
                // the UI thread because the DataGrid is a WPF control.
                System.Threading.Thread.Sleep(3000);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // Target folder is ExportPath/ExportName/yyyyMMdd of SelectedDate; deleting it
                    // recursively first leaves only this run's file in it.
                    string path = System.IO.Path.Combine(QueryTimeExportSetting.ExportPath, ExportName, $"{SelectedDate:yyyyMMdd}");
                    if (System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.Delete(path, true);
                    }
                    // The file name uses the hh pattern, which is the 12-hour clock.
                    ExcelHelper.ExportDataBackGroup(DataGrid, System.IO.Path.Combine(path, $"{DateTime.Now:hh_mm_ss}.xlsx"));
                });
            });
        }

        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            TryExport();
            // Stopping after the first tick makes the timer fire once; it also clears the field.
            StopTimer();
        }

        private void StopTimer()
        {
            if (dispatcherTimer != null)
            {
                if (dispatcherTimer.IsEnabled)
                {
                    dispatcherTimer.Stop();
                }
                // Clearing the reference lets a later TryStartAutoExport arm a new timer.
                dispatcherTimer = null;
            }
        }
    }
}
