/*
 * Shows the customer list and lets the user refresh it or delete a customer. Both commands only
 * send requests through HttpChannel. The list itself is rebuilt, sorted by CustomerID, each time
 * DataCoach raises its CsrCustomer event.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcCsrCustomerManagementVM : BaseViewModel
    {
        public UcCsrCustomerManagementVM()
        {
            InitCommand();
            InitProperty();
        }

        #region 命令
        public RelayCommand DelCustomerCommand { get; set; }
        public RelayCommand RefrushCustomerCommand { get; set; }
        #endregion

        #region 属性
        private DispatcherObservableCollection<CsrCustomer> csrCustomerCollection = new DispatcherObservableCollection<CsrCustomer>();
        public DispatcherObservableCollection<CsrCustomer> CsrCustomerCollection
        {
            get { return csrCustomerCollection; }
            set { csrCustomerCollection = value; RaisePropertyChanged(() => CsrCustomerCollection); }
        }

        private CsrCustomer selectedCsrCustomer;
        public CsrCustomer SelectedCsrCustomer
        {
            get { return selectedCsrCustomer; }
            set { Set(() => SelectedCsrCustomer, ref selectedCsrCustomer, value); }
        }
        #endregion

        private void InitCommand()
        {
            // Delete is enabled only while a customer is selected. OnDelCustomer checks the
            // selection again and asks for confirmation before sending.
            DelCustomerCommand = new RelayCommand(() => OnDelCustomer(), () => SelectedCsrCustomer != null);
            RefrushCustomerCommand = new RelayCommand(() => HttpChannel.GetCsrCustomer());
        }

        private void InitProperty()
        {
            DataCoach.Instance.SubEvent<CsrCustomer>(OnCsrCustomerList);
        }

        private void OnCsrCustomerList(List<CsrCustomer> obj)
        {
            // Clearing and refilling run through the UI dispatcher, because the bound collection
            // is changed from the event handler.
            DispatcherHelper.CheckBeginInvokeOnUI(() => {
                CsrCustomerCollection.Clear();
                CsrCustomerCollection.AddRange(obj.OrderBy(i => i.CustomerID));
            });
        }

        private void OnDelCustomer()
        {
            // The selection is read once, so the prompt and the delete request refer to the same
            // customer.
            CsrCustomer customer = SelectedCsrCustomer;
            if (customer == null) return;
            if (MessageBoxEx.Show("是否删除[" + customer.ShortName + "]?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteCsrCustomer(customer);
            }
        }
    }
}
