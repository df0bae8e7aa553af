/*
 * Lists trading accounts with their customer and product attached, and narrows the list to a
 * single AccountID on search. The constructor takes a one-time snapshot of accounts, customers and
 * products from DataCoach and joins them by ID. It then publishes the accounts ordered by
 * AccountID. SearchCommand filters that snapshot rather than querying again, and emptying Filter
 * puts the full snapshot back.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public class UcQueryProductByAccountVM : BaseViewModel
    {
        #region 

        private DispatcherObservableCollection<CsrAccount> csrAccountCollection = new DispatcherObservableCollection<CsrAccount>();
        private string filter;

        public List<CsrAccount> CsrAccountList { get; set; } = new List<CsrAccount>();
        public List<CsrCustomer> CsrCustomerList { get; set; } = new List<CsrCustomer>();
        public List<CsrProduct> CsrProductList { get; set; } = new List<CsrProduct>();

        public UcQueryProductByAccountVM()
        {
            CsrCustomerList = DataCoach.Instance.GetDataList<CsrCustomer>();
            CsrProductList = DataCoach.Instance.GetDataList<CsrProduct>();

            CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().OrderBy(i => i.AccountID).ToList();
            // An account whose CustomerID or ProductID has no match keeps null in CsrCustomer or
            // CsrProduct.
            CsrAccountList.ForEach(i =>
            {
                i.CsrCustomer = CsrCustomerList.FirstOrDefault(j => j.CustomerID == i.CustomerID);
                i.CsrProduct = CsrProductList.FirstOrDefault(j => j.ProductID == i.ProductID);
            });
            CsrAccountCollection = CsrAccountList.ToDispatcherObservableCollection();

            SearchCommand = new RelayCommand(() =>
            {
                int accountId;
                // Only whole numbers match, compared for equality: "80" finds account 80, not 800.
                // Other text shows a toast and keeps whatever list is on screen.
                if (int.TryParse(Filter, out accountId))
                {
                    CsrAccountCollection = CsrAccountList.Where(i => i.AccountID == accountId).ToDispatcherObservableCollection();
                }
                else
                {
                    Toast.Show("请输入正确的[交易单元]");
                }
            }
            , () =>
            {
                // Search can't run until something is typed into Filter.
                return !Filter.IsEmpty();
            });
        }

        public DispatcherObservableCollection<CsrAccount> CsrAccountCollection
        {
            get { return csrAccountCollection; }
            set { Set(() => CsrAccountCollection, ref csrAccountCollection, value); }
        }

        public string Filter
        {
            get { return filter; }
            set
            {
                Set(() => Filter, ref filter, value);
                // An emptied filter resets the list immediately; typed text waits for
                // SearchCommand.
                if (value.IsEmpty())
                {
                    CsrAccountCollection = CsrAccountList.ToDispatcherObservableCollection();
                }
            }
        }

        public RelayCommand SearchCommand { get; set; }

        #endregion
    }
}
