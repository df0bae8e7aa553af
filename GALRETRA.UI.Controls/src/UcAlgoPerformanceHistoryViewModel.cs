/*
 * Backs a performance history screen. The customer choice drives the account list. A search sends
 * the chosen accounts and date range to a REST query whose CytaTixPerformance rows fill
 * ItemsSource. Setting CustomerList cascades: its setter selects the first customer, and that
 * setter rebuilds CsrAccountList from DataCoach and selects its first account. The two callback
 * commands give the pickers paged, filtered slices of those lists, and Search runs the query
 * inside LoadingView.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net.Restful;
using GALRETRA.UI.Net.Restful.ReqRes;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UcAlgoPerformanceHistoryViewModel : NotifyPropertyChanged
    {
        public UcAlgoPerformanceHistoryViewModel()
        {
            // Assigning CustomerList here runs its setter, which also selects the first customer
            // and, through that, loads and selects accounts.
            CustomerList = DataCoach.Instance.GetDataList<CsrCustomer>();
            CustomerCallBackCommand = new CallBackCommand(DoCustomerCallBackCommand);
            AccountCallBackCommand = new CallBackCommand(DoAccountCallBackCommand);
        }

        #region AccountCallBackCommand

        public CallBackCommand AccountCallBackCommand { get; }

        private List<KeyValuePair<CsrAccount, Visibility>> csrAccountList;
        public List<KeyValuePair<CsrAccount, Visibility>> CsrAccountList
        { get => csrAccountList; set { Set(() => CsrAccountList, ref csrAccountList, value); } }

        /// <summary>
        /// Returns one zero-based page of accounts whose name, FirstPY form of the name, or
        /// AccountID contains the upper-cased filter; an empty filter matches every account.
        /// Example: pageNum 2 and pageSize 20 skip the first 40 matches and return up to the next
        /// 20.
        /// </summary>
        private IList DoAccountCallBackCommand(string filter, int pageNum, int pageSize)
        {
            filter = filter?.ToUpper();
            return CsrAccountList.Where(i => filter.IsEmpty()
            || i.Key.AccountName.ToUpper().Contains(filter)
            || Chinese2Spell.FirstPY(i.Key.AccountName).ToUpper().Contains(filter)
            || i.Key.AccountID.ToString().Contains(filter)).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }
        #endregion

        #region CustomerCallBackCommand

        public CallBackCommand CustomerCallBackCommand { get; }

        private List<CsrCustomer> customerList;
        /// <summary>
        /// Besides storing the list, the setter selects its first customer and shows the customer
        /// picker only when more than one customer is present.
        /// </summary>
        public List<CsrCustomer> CustomerList
        { get => customerList; set { Set(() => CustomerList, ref customerList, value); SelectedCustomer = value?.FirstOrDefault(); CustomerVisibility = value.Count() > 1 ? Visibility.Visible : Visibility.Collapsed; } }
        
        private Visibility customerVisibility;
        public Visibility CustomerVisibility
        { get => customerVisibility; set { Set(() => CustomerVisibility, ref customerVisibility, value); } }

        /// <summary>
        /// Pages the same way as DoAccountCallBackCommand, matching the filter against ShortName,
        /// FullName and the FirstPY forms of both.
        /// </summary>
        private IList DoCustomerCallBackCommand(string filter, int pageNum, int pageSize)
        {
            filter = filter?.ToUpper();
            return CustomerList.Where(i => filter.IsEmpty()
            || i.ShortName.ToUpper().Contains(filter) || i.FullName.ToUpper().Contains(filter)
            || Chinese2Spell.FirstPY(i.ShortName).ToUpper().Contains(filter)
            || Chinese2Spell.FirstPY(i.FullName).ToUpper().Contains(filter)).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        private CsrCustomer selectedCustomer;
        /// <summary>
        /// Each change of customer reloads the full CsrAccount list from DataCoach and narrows it
        /// through SetCsrAccount.
        /// </summary>
        public CsrCustomer SelectedCustomer
        { get => selectedCustomer; set { Set(() => SelectedCustomer, ref selectedCustomer, value); SetCsrAccount(DataCoach.Instance.GetDataList<CsrAccount>()); } }
        #endregion

        /// <summary>
        /// Both dates start at midnight of the current day.
        /// </summary>
        private DateTime endTime = DateTime.Now.Date;
        public DateTime EndTime
        { get => endTime; set { Set(() => EndTime, ref endTime, value); } }

        private List<CytaTixPerformance> itemsSource;
        public List<CytaTixPerformance> ItemsSource
        { get => itemsSource; set { Set(() => ItemsSource, ref itemsSource, value); } }

        private RelayCommand searchCommand;
        public System.Windows.Input.ICommand SearchCommand
        {
            get
            {
                if (searchCommand == null)
                {
                    searchCommand = new RelayCommand(Search);
                }
                return searchCommand;
            }
        }

        private KeyValuePair<CsrAccount, Visibility>? selectedCsrAccount;
        public KeyValuePair<CsrAccount, Visibility>? SelectedCsrAccount
        { get => selectedCsrAccount; set { Set(() => SelectedCsrAccount, ref selectedCsrAccount, value); } }

        private DateTime startTime = DateTime.Now.Date;
        public DateTime StartTime
        { get => startTime; set { Set(() => StartTime, ref startTime, value); } }

        /// <summary>
        /// 处理查询请求
        /// </summary>
        private bool DoSearchCommand()
        {
            // With an account selected, only its desk code is sent; otherwise the desk codes of
            // all listed accounts are joined with commas.
            var fundIds = SelectedCsrAccount?.Key?.AccountDeskCode ?? string.Join(",", CsrAccountList.Select(i => i.Key.AccountDeskCode));
            var rep = RestfulHelper.QueryCytaTixPerformanceByFundIdAndDate(new QueryCytaTixPerformanceRequest
            {
                FundIds = fundIds,
                StartDate = this.StartTime,
                EndDate = this.EndTime,
            });
            // On failure the message is shown, yet ItemsSource still takes rep.Data, and the flag
            // is returned to the caller.
            if (!rep.Success)
            {
                Toast.Show(rep.Msg);
            }
            ItemsSource = rep.Data;
            return rep.Success;
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void Search()
        {

            // Returns DoSearchCommand's success flag to LoadingView along with the given caption.
            LoadingView.Show(changeTitle =>
            {
                return DoSearchCommand();
            }, "正在查询算法绩效");
        }

        private void SetCsrAccount(List<CsrAccount> csrAccounts)
        {
            // A null customer or one with CustomerID 0 keeps every account; otherwise only
            // accounts with the same CustomerID remain.
            var csrAccountLst = csrAccounts.Where(i => (SelectedCustomer?.CustomerID ?? 0) != 0 ? SelectedCustomer?.CustomerID == i?.CustomerID : true).ToList();
            this.CsrAccountList = csrAccountLst.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            // For an empty list FirstOrDefault yields a pair whose Key is null, which
            // DoSearchCommand handles like having no account selected.
            this.SelectedCsrAccount = this.CsrAccountList.FirstOrDefault();
        }
    }
}
