/*
 * View model for a customer-filtered list of product data records, fed by two DataCoach
 * subscriptions set up in the constructor. A customer push refills CsrCustomerList and selects its
 * first entry. That selection filters AllCsrProductDataList into the bound CsrProductDataList. A
 * product-data push attaches each record's product and customer and sums its account assets. It
 * then sorts the records by ProductID and rebuilds the visible list according to the login user
 * type. The commands open the editor or Excel import dialogs, or call HttpChannel to delete, add,
 * upload or reload records.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Net;

namespace GALRETRA.UI.Controls
{
    public class UcCsrProductDataVM:BaseViewModel
    {
        #region Prop

        private CsrCustomer csrCustomer;

        public List<CsrCustomer> CsrCustomerList { get; set; } = new List<CsrCustomer>();

        private DispatcherObservableCollection<CsrProductData> csrProductDataList = new DispatcherObservableCollection<CsrProductData>();
        /// <summary>
        /// Unfiltered master list, cleared and refilled on every product-data push and kept sorted
        /// by ProductID; both the CsrCustomer setter and the push handler filter from it.
        /// </summary>
        public List<CsrProductData> AllCsrProductDataList { get; set; } = new List<CsrProductData>();



        public RelayCommand AddCommand { get; set; }

        public CsrCustomer CsrCustomer
        {
            get { return csrCustomer; }
            set
            {
                Set(() => CsrCustomer, ref csrCustomer, value);
                // Setting null keeps whatever list is currently shown; a non-null customer
                // replaces the list with a new collection rather than editing it in place.
                if (value != null)
                {
                    CsrProductDataList = AllCsrProductDataList
                        .Where(i => i.CustomerID == value.CustomerID)
                        .ToDispatcherObservableCollection();
                }
            }
        }
        public DispatcherObservableCollection<CsrProductData> CsrProductDataList
        {
            get { return csrProductDataList; }
            set
            {
                Set(() => CsrProductDataList, ref csrProductDataList, value);
            }
        }
        public RelayCommand DeleteCommand { get; set; }
        public RelayCommand ImportCommand { get; set; }
        public RelayCommand RefreshCommand { get; set; }

        CsrProductData csrProductData;
        public CsrProductData SelectedCsrProductData
        {
            get { return csrProductData; }
            set { Set(() => SelectedCsrProductData, ref csrProductData, value); }
        }
        public RelayCommand UpdateCommand { get; set; }
        #endregion
        void InitCommand()
        {
            AddCommand = new RelayCommand(() =>
            {
                WinCsrProductDataEditor.Show(new CsrProductData(), EditorType.Add);
            });
            UpdateCommand = new RelayCommand(() =>
            {
                // The editor works on a clone, so the displayed record is not changed unless the
                // upload goes through; product and customer are looked up again by ID for the
                // copy.
                var temp = SelectedCsrProductData.DeepCloneJson();
                temp.CsrProduct = DataCoach.Instance.GetProduct(temp.ProductID);
                temp.CsrCustomer = DataCoach.Instance.GetCustomer(temp.CustomerID);
                WinCsrProductDataEditor.Show(temp, EditorType.Modify);

            }, () => { return SelectedCsrProductData != null; });

            DeleteCommand = new RelayCommand(() =>
            {
                // ShortName relies on CsrProduct having been attached by the product-data push
                // handler; the delete request is sent only when the user answers Yes.
                if (MessageBoxEx.Show($"是否删除[{SelectedCsrProductData.CsrProduct.ShortName}({SelectedCsrProductData.ProductID})]的产品数据?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    HttpChannel.DeleteCsrProductData(SelectedCsrProductData);
                }
            }, () => { return SelectedCsrProductData != null; });
            ImportCommand = new RelayCommand(() =>
            {
                // The dialog fills in a clone and returns null when cancelled or when reading the
                // file fails.
                var item = WinImportExcel.Show(SelectedCsrProductData.DeepClone());
                if (item != null)
                {
                    // The dialog can pick a different product, so the returned ProductID decides
                    // the call: add when no cached record has that ID, otherwise upload.
                    if (!DataCoach.Instance.GetDataList<CsrProductData>().Any(i => i.ProductID == item.ProductID))
                    {
                        HttpChannel.AddCsrProductData(item);
                        return;
                    }
                    HttpChannel.UploadCsrProductData(item);
                }
            }, () => { return SelectedCsrProductData != null; });
            RefreshCommand = new RelayCommand(() =>
            {
                // The cached table is cleared before reloading; admins fetch all records, while
                // other users fetch only those of their own customer.
                DataCoach.Instance.ClearTable<CsrProductData>();
                if ((GALRETRA.UI.Structs.LoginInfo.UserType == GALRETRA.UI.Structs.UserType.Admin))
                {
                    HttpChannel.GetCsrProductData("DataCoach");
                }
                else
                {
                    HttpChannel.GetCsrProductDataByCustomerID(GALRETRA.UI.Structs.LoginInfo.CsrCustomer.CustomerID, "DataCoach");
                }

            });

        }
        public UcCsrProductDataVM()
        {
            // Assigning the first customer goes through the CsrCustomer setter, which filters the
            // visible list straight away.
            DataCoach.Instance.SubEvent<CsrCustomer>(list =>
            {
                CsrCustomerList.Clear();
                CsrCustomerList.AddRange(list);
                if (!CsrCustomerList.IsEmpty())
                {
                    CsrCustomer = CsrCustomerList[0];
                }
            });
            DataCoach.Instance.SubEvent<CsrProductData>(obj =>
            {
                // Closes the loading overlay that the editor's Modify path opens under the same
                // key.
                LoadingView.Release("WinCsrProductDataEditor");
                AllCsrProductDataList.Clear();
                obj.ForEach(i =>
                {
                    i.CsrProduct = DataCoach.Instance.GetProduct(i.ProductID);
                    i.CsrCustomer = DataCoach.Instance.GetCustomer(i.CustomerID);
                    // Sums the balance TotalAsset of every account belonging to this product; an
                    // account with no balance counts as 0.
                    var oldAsset = DataCoach.Instance.GetData<CsrAccount>()
                    .Where(j => j.ProductID == i.ProductID)
                    .Select(j=> DataCoach.Instance.GetBalacne(j.AccountID)?.TotalAsset ?? 0)
                    .Sum(j=>j);
                    // Credit NetAsset of all the product's accounts plus balance TotalAsset of its
                    // Future accounts; e.g. credit 100 and a missing one (0), plus a future
                    // balance of 50, gives 150.
                    var oldNetAsset = DataCoach.Instance.GetData<CsrAccount>()
                    .Where(j => j.ProductID == i.ProductID)
                    .Select(j => DataCoach.Instance.GetCreditAsset(j.AccountID)?.NetAsset ?? 0)
                    .Sum(j => j)
                    +
                    DataCoach.Instance.GetData<CsrAccount>()
                    .Where(j => j.ProductID == i.ProductID&&j.AccountType==AccountType.Future)
                    .Select(j => DataCoach.Instance.GetBalacne(j.AccountID)?.TotalAsset??0)
                    .Sum(j => j);
                    // Adds the imported future figures, e.g. oldAsset 200 + FutureTotalAsset 30 =
                    // TotalAsset 230.
                    i.TotalAsset = oldAsset + i.FutureTotalAsset;
                    i.NetAsset = oldNetAsset + i.FutureNetAsset;
                });
                AllCsrProductDataList.AddRange(obj.OrderBy(i => i.ProductID));
                // Admins with a selected customer see only that customer's records and Trade users
                // see all of them; any other case leaves the previous list in place.
                if (LoginInfo.UserType == UserType.Admin && CsrCustomer != null)
                {
                    CsrProductDataList = AllCsrProductDataList
                    .Where(i => i.CustomerID == CsrCustomer.CustomerID)
                    .ToDispatcherObservableCollection();
                }
                else
                {
                    if (LoginInfo.UserType == UserType.Trade)
                    {
                        CsrProductDataList = AllCsrProductDataList
                             .ToDispatcherObservableCollection();
                    }
                }
            });
            InitCommand();
        }


    }
}
