/*
 * Lists users with their customer and role attached, and narrows the list to one user ID on
 * search. The constructor reads users, customers and roles from DataCoach once, links each user to
 * its customer and role by ID, and publishes the list sorted by UserID. The search command filters
 * that snapshot, and clearing Filter restores it, so data that DataCoach loads later isn't shown.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public class UcQueryCustomerByUserVM : BaseViewModel
    {
        private DispatcherObservableCollection<CsrUser> csrUserList = new DispatcherObservableCollection<CsrUser>();
        private string filter;

        public List<CsrCustomer> CsrCustomerList { get; set; } = new List<CsrCustomer>();
        public List<CsrUser> CsrUserList { get; set; } = new List<CsrUser>();
        public List<SysRole> SysRoleList { get; set; } = new List<SysRole>();

        public UcQueryCustomerByUserVM()
        {
            SysRoleList = DataCoach.Instance.GetDataList<SysRole>();
            CsrCustomerList = DataCoach.Instance.GetDataList<CsrCustomer>();
            CsrUserList = DataCoach.Instance.GetDataList<CsrUser>().OrderBy(i => i.UserID).ToList();
            // A user whose CustomerID or RoleID has no match gets null for that link.
            CsrUserList.ForEach(i =>
            {
                i.CsrCustomer = CsrCustomerList.FirstOrDefault(j => j.CustomerID == i.CustomerID);
                i.SysRole = SysRoleList.FirstOrDefault(j => j.RoleID == i.RoleID);
            });
            CsrUserCollection = CsrUserList.ToDispatcherObservableCollection();

            SearchCommand = new RelayCommand(() =>
              {
                  int userid;
                  // Matching is exact, so "12" finds user 12 but not 123. Non-numeric text shows a
                  // toast and leaves the current list unchanged.
                  if (int.TryParse(Filter, out userid))
                  {
                      CsrUserCollection = CsrUserList.Where(i => i.UserID == userid).ToDispatcherObservableCollection();
                  }
                  else
                  {
                      Toast.Show("请输入正确的[用户编号]");
                  }
              }, () =>
               {
                   // The command stays disabled while Filter is empty.
                   return !Filter.IsEmpty();
               });
        }
        public DispatcherObservableCollection<CsrUser> CsrUserCollection
        {
            get { return csrUserList; }
            set { Set(() => CsrUserCollection, ref csrUserList, value); }
        }

        public string Filter
        {
            get { return filter; }
            set
            {
                Set(() => Filter, ref filter, value);
                // Clearing the box restores the full list at once, while non-empty text only takes
                // effect when SearchCommand runs.
                if (value.IsEmpty())
                {
                    CsrUserCollection = CsrUserList.ToDispatcherObservableCollection();
                }
            }
        }

        public RelayCommand SearchCommand { get; set; }
    }
}
