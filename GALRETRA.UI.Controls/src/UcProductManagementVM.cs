/*
 * Drives a screen for managing customers, their products and each product's trading accounts.
 * InitProperty subscribes to DataCoach lists and network messages. Each incoming list replaces a
 * master list or collection, and selection then cascades: choosing a customer rebuilds the owner
 * processes and the product collection, which picks a product, which rebuilds the account
 * collection. Relay commands, enabled by the current selection, open editor windows or send
 * requests through HttpChannel. Replies come back as new data lists, account results or failure
 * messages, which release the matching LoadingView keys. The password check must succeed before
 * data sync runs, and a synchronized account cannot be deleted.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using AccountType = GALRETRA.UI.Structs.AccountType;
using Currency = GALRETRA.UI.Structs.Currency;
using UserType = GALRETRA.UI.Structs.UserType;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// View model whose selection properties, SelectedCsrCustomer, SelectedCsrProduct and
    /// SelectedCsrAccount, form a chain in which each setter refreshes the level below it.
    /// </summary>
    public class UcProductManagementVM : BaseViewModel
    {
        /// <summary>
        /// InitProperty runs first so SysTradeProcessList and the subscriptions exist before any
        /// command can run.
        /// </summary>
        public UcProductManagementVM()
        {
            InitProperty();
            InitCommand();
        }

        public RelayCommand AddAccountCommand { get; set; }

        public RelayCommand AddProductCommand { get; set; }

        public RelayCommand CheckPwdCommand { get; set; }

        /// <summary>
        /// Master list of every account received, sorted by AccountID in OnCsrAccountList;
        /// CsrAccountCollection is the part of it that belongs to the selected product.
        /// </summary>
        public List<CsrAccount> AllCsrAccountList { get; set; } = new List<CsrAccount>();

        /// <summary>
        /// Master list of products, with CsrCustomer (and Approvaler for advisor products) filled
        /// in by OnCsrProductList; filtered per customer into CsrProductCollection.
        /// </summary>
        public List<CsrProduct> AllCsrProductList { get; set; } = new List<CsrProduct>();

        /// <summary>
        /// Users consulted by OnDelAccount to refuse deleting an account that a user still has
        /// permission on; cleared and refilled in place rather than replaced.
        /// </summary>
        public List<CsrUser> CsrUserList { get; set; } = new List<CsrUser>();

        /// <summary>
        /// Account types already used under the selected product, recomputed before each add or
        /// update and handed to the account editor.
        /// </summary>
        public List<AccountType> ExistAccountTypeList { get; set; } = new List<AccountType>();

        /// <summary>
        /// Connectivity processes of the selected customer's group, set by the SelectedCsrCustomer
        /// setter and passed to the account editor.
        /// </summary>
        public List<SysTradeProcess> OwnerProcessList { get; internal set; } = new List<SysTradeProcess>();

        /// <summary>
        /// Loaded from DataCoach once in InitProperty; none of the subscriptions here reload it.
        /// </summary>
        public List<SysTradeProcess> SysTradeProcessList { get; set; } = new List<SysTradeProcess>();


        private DispatcherObservableCollection<CsrAccount> csrAccountCollection = new DispatcherObservableCollection<CsrAccount>();
        /// <summary>
        /// 账户Collection
        /// </summary>
        public DispatcherObservableCollection<CsrAccount> CsrAccountCollection
        {
            get => csrAccountCollection;
            set
            {
                csrAccountCollection = value;
                RaisePropertyChanged(() => CsrAccountCollection);

                // Links each account to its product, customer and process by ID; a link is null
                // when no match is found, so AllCsrProductList and CsrCustomerCollection should
                // hold current data before accounts are assigned. Each parallel iteration writes
                // only its own item.
                if (value != null)
                    Parallel.ForEach(value, item =>
                    {
                        item.CsrProduct = this.AllCsrProductList?.FirstOrDefault(i => i.ProductID == item.ProductID);
                        // CsrCustomerCollection is read without a null check, so it has to stay
                        // non-null whenever accounts are assigned.
                        item.CsrCustomer = this.CsrCustomerCollection.FirstOrDefault(i => i.CustomerID == item.CustomerID);
                        item.SysTradeProcess = this.SysTradeProcessList?.FirstOrDefault(i => i.ProcessID == item.ProcessID);
                    });
            }
        }

        private DispatcherObservableCollection<CsrCustomer> csrCustomerCollection = new DispatcherObservableCollection<CsrCustomer>();

        /// <summary>
        /// 客户Collection
        /// </summary>
        public DispatcherObservableCollection<CsrCustomer> CsrCustomerCollection
        {
            get => csrCustomerCollection;
            set
            {
                csrCustomerCollection = value;
                RaisePropertyChanged(() => CsrCustomerCollection);
            }
        }

        private DispatcherObservableCollection<CsrProduct> csrProductCollection = new DispatcherObservableCollection<CsrProduct>();
        /// <summary>
        /// 客户产品集合
        /// </summary>
        public DispatcherObservableCollection<CsrProduct> CsrProductCollection
        {
            get => csrProductCollection;
            set
            {
                csrProductCollection = value;
                RaisePropertyChanged(() => CsrProductCollection);

                // Replaces the customer link set in OnCsrProductList with the instance held in
                // CsrCustomerCollection, or null when that customer is not in the collection.
                if (value != null)
                    Parallel.ForEach(value, item =>
                    {
                        item.CsrCustomer = this.CsrCustomerCollection.FirstOrDefault(i => i.CustomerID == item.CustomerID);
                    });
            }
        }

        public RelayCommand DataSynCommand { get; set; }

        public RelayCommand DelAccountCommand { get; set; }

        public RelayCommand DelProductCommand { get; set; }

        public RelayCommand FrozenAccountCommand { get; set; }

        public RelayCommand NormalAccountCommand { get; set; }

        public RelayCommand ProductChargeCommand { get; set; }

        public RelayCommand RefreshAccountCommand { get; set; }

        public RelayCommand RefreshProductCommand { get; set; }

        public RelayCommand ModifyAccountPwdCommand { get; set; }

        /// <summary>
        /// Desk codes of all accounts, rebuilt in OnCsrAccountList and passed to WinAddCsrAccount
        /// for both adding and modifying.
        /// </summary>
        private List<string> accountDeskCodeList = new List<string>();

        private CsrAccount selectedCsrAccount;
        /// <summary>
        /// 选中的资管账户
        /// </summary>
        public CsrAccount SelectedCsrAccount
        {
            get => selectedCsrAccount;
            set
            {
                selectedCsrAccount = value;
                RaisePropertyChanged(() => SelectedCsrAccount);
            }
        }

        private CsrCustomer selectedCsrCustomer;
        /// <summary>
        /// 选中的客户
        /// </summary>
        public CsrCustomer SelectedCsrCustomer
        {
            get => selectedCsrCustomer;
            set
            {
                selectedCsrCustomer = value;
                RaisePropertyChanged(() => SelectedCsrCustomer);

                // Only the connectivity processes (the trade channels, which carry the desk) of the
                // chosen customer's group are offered as owner processes. With no customer selected
                // this compares the group ID with null, so the list is normally empty.
                this.OwnerProcessList = this.SysTradeProcessList.FindAll(a => (a.GroupID == value?.GroupID) && a.ProcessType == ProcessType.Connectivity);
                // Runs after OwnerProcessList is set, and goes on to pick a product and rebuild
                // the accounts.
                SetCsrProductCollection();
            }
        }

        private CsrProduct selectedCsrProduct;
        /// <summary>
        /// 选中的产品
        /// </summary>
        public CsrProduct SelectedCsrProduct
        {
            get => selectedCsrProduct;
            set
            {
                selectedCsrProduct = value;
                RaisePropertyChanged(() => SelectedCsrProduct);
                // Rebuilds the account list for the new product, keeping the selected account when
                // its ID is still present.
                SetCsrAccountCollection();
            }
        }

        public RelayCommand ShareHolderCommand { get; set; }

        public RelayCommand UpDateAccountCommand { get; set; }

        public RelayCommand UpDateProductCommand { get; set; }

        private string searchAccount;
        public string SearchAccount
        {
            get => searchAccount;
            set
            {
                // The text is stored first; only a positive number starts the jump. Typing 1002
                // looks up account 1002 and selects its customer, product and the account itself.
                Set(() => SearchAccount, ref searchAccount, value);
                int accountId = value.ToInt32();
                if (accountId > 0)
                {
                    // When DataCoach does not know the ID, the selection stays as it was.
                    var account = DataCoach.Instance.GetAccount(accountId);
                    if (account != null)
                    {
                        // Customer goes first because its setter rebuilds CsrProductCollection,
                        // then product because its setter rebuilds CsrAccountCollection; each
                        // lookup depends on the collection the previous step built.
                        this.SelectedCsrCustomer = this.CsrCustomerCollection.FirstOrDefault(i => i.CustomerID == account.CustomerID);
                        this.SelectedCsrProduct = this.CsrProductCollection.FirstOrDefault(i => i.ProductID == account.ProductID);
                        this.SelectedCsrAccount = this.CsrAccountCollection.FirstOrDefault(i => i.AccountID == accountId);
                    }
                }
            }
        }

        private void DoProductCharge(CsrProduct csrProduct)
        {
            WinShowProductCharge.Show(csrProduct);
        }

        private void DoRefreshProduct()
        {
            // Administrators reload every product and account. A trading user reloads only their
            // own customer's products and the accounts in their permission keys.
            if ((LoginInfo.UserType & (UserType.SysAdmin | UserType.Admin)) != 0)
            {
                HttpChannel.GetCsrProduct("DataCoach", true);
                HttpChannel.GetCsrAccount("DataCoach");
            }
            else if ((LoginInfo.UserType & (UserType.Trade | UserType.InstructionManager | UserType.InstructionDispatcher | UserType.InstructionTrader)) != 0)
            {
                HttpChannel.GetCsrProductByCustomerID(LoginInfo.CsrCustomer.CustomerID, "DataCoach");
                HttpChannel.GetCsrAccount(LoginInfo.AccountPermission?.Select(i => i.Key).ToList(), "DataCoach");
            }
            // Requests shareholder data for the accounts in AllCsrAccountList as it stands at this
            // moment.
            HttpChannel.GetCsrShareHolder(this.AllCsrAccountList.Select(i => i.AccountID), "DataCoach", true);
        }

        private void InitCommand()
        {
            // Can-execute rules: adding a product needs a customer, product commands need a
            // product and account commands need an account. Update commands pass DeepCloneJson of
            // the selection, while delete, freeze and normal pass the selected item itself.
            AddProductCommand = new RelayCommand(() => OnAddProduct(new CsrProduct()), () => this.SelectedCsrCustomer != null);
            DelProductCommand = new RelayCommand(() => OnDelProduct(SelectedCsrProduct), () => this.SelectedCsrProduct != null);
            UpDateProductCommand = new RelayCommand(() => OnUpDateProduct(SelectedCsrProduct.DeepCloneJson()), () => this.SelectedCsrProduct != null);

            AddAccountCommand = new RelayCommand(() => OnAddAccount(new CsrAccount()), () => this.SelectedCsrProduct != null);
            DelAccountCommand = new RelayCommand(() => OnDelAccount(SelectedCsrAccount), () => SelectedCsrAccount != null);
            UpDateAccountCommand = new RelayCommand(() => OnUpDateAccount(SelectedCsrAccount.DeepCloneJson()), () => SelectedCsrAccount != null);
            FrozenAccountCommand = new RelayCommand(() => OnFrozenAccount(SelectedCsrAccount), () => SelectedCsrAccount != null);
            NormalAccountCommand = new RelayCommand(() => OnNormalAccount(SelectedCsrAccount), () => SelectedCsrAccount != null);
            CheckPwdCommand = new RelayCommand(() => OnCheckPwd(SelectedCsrAccount), () => SelectedCsrAccount != null);
            DataSynCommand = new RelayCommand(() => OnDataSyn(SelectedCsrAccount), () => SelectedCsrAccount != null);
            ShareHolderCommand = new RelayCommand(() => OnShowShareHolder(SelectedCsrAccount), () => SelectedCsrAccount != null);

            // Refresh has no can-execute condition.
            RefreshProductCommand = new RelayCommand(() => DoRefreshProduct());
            ProductChargeCommand = new RelayCommand(() => DoProductCharge(SelectedCsrProduct), () => SelectedCsrProduct != null);
            ModifyAccountPwdCommand = new RelayCommand(() => DoModifyAccountPwd(SelectedCsrAccount), () => SelectedCsrAccount != null);
        }

        /// <summary>
        /// Sends a request only when both strings from the password window are non-empty. The
        /// request is built from SelectedCsrAccount, both passwords go through the connection's
        /// Encrypt, and the "DoModifyAccountPwd" loading key is released in OnModifyPasswordReport.
        /// </summary>
        private void DoModifyAccountPwd(CsrAccount csrAccount)
        {
            var passwords = WinModifyPwd.Show();
            if (passwords.Item1 != string.Empty && passwords.Item2 != string.Empty)
            {
                LoadingView.Show(showTitle =>
                {
                    HttpChannel.ModifyPassword(new com.galretra.api.impl.TRXModifyPassword
                    {
                        TradeUnit = SelectedCsrAccount.AccountID,
                        CustomerID = SelectedCsrAccount.CustomerID,
                        OldPassword = UIClient.Instance.Connection.Encrypt(passwords.Item1),
                        NewPassword = UIClient.Instance.Connection.Encrypt(passwords.Item2),
                    });
                }, "正在修改密码", "DoModifyAccountPwd");
            }
        }

        /// <summary>
        /// SysTradeProcessList is loaded before the subscriptions so the customer setter has
        /// processes to filter. Network messages are delivered on the UI thread.
        /// </summary>
        private void InitProperty()
        {
            this.SysTradeProcessList = DataCoach.Instance.GetDataList<SysTradeProcess>();
            DataCoach.Instance.SubEvent<CsrCustomer>(OnCsrCustomerList);
            DataCoach.Instance.SubEvent<CsrProduct>(OnCsrProductList);
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccountList);
            MessageHub.SubNetMsg<NetData<List<UserAccount>>>(OnUserAccount, ThreadOption.UIThread);

            DataCoach.Instance.SubEvent<CsrUser>(OnCsrUserList);
            MessageHub.SubNetMsg<FailMessage>(OnFailMessage, ThreadOption.UIThread);

            //修改密码，release
            DataCoach.Instance.SubEvent<ModifyPasswordReport>(OnModifyPasswordReport);
        }

        /// <summary>
        /// Releases the loading view whatever the report contains.
        /// </summary>
        private void OnModifyPasswordReport(List<ModifyPasswordReport> obj)
        {
            LoadingView.Release("DoModifyAccountPwd");
        }

        /// <summary>
        /// Fills ownership from the selected customer and product and sets the currency to RMB
        /// before opening the editor. The new account is saved through the editor, and the
        /// "WinAddCsrAccount" key is released when the account list or a failure message arrives.
        /// </summary>
        private void OnAddAccount(CsrAccount csrAccount)
        {
            if (csrAccount == null) return;

            csrAccount.CustomerID = this.SelectedCsrCustomer.CustomerID;
            csrAccount.CsrCustomer = this.SelectedCsrCustomer;
            csrAccount.CsrProduct = this.SelectedCsrProduct;
            csrAccount.ProductID = this.SelectedCsrProduct.ProductID;
            csrAccount.Currency = Currency.RMB;

            this.ExistAccountTypeList = this.CsrAccountCollection.Select(i => i.AccountType).Distinct().ToList();
            // With four or more distinct types among the product's accounts, for example types A,
            // B, C and D, the add is refused.
            if (this.ExistAccountTypeList.Count >= 4)
            {
                Toast.Show("产品下所有类型的[交易单元]都已经存在,无法添加");
                return;
            }

            this.ExistAccountTypeList = this.CsrAccountCollection.Select(i => i.AccountType).Distinct().ToList();
            // The editor gets the customer's connectivity processes, the types in use and all desk
            // codes.
            WinAddCsrAccount.Show(csrAccount, this.OwnerProcessList, this.ExistAccountTypeList, EditorType.Add, this.accountDeskCodeList);
        }

        /// <summary>
        /// SelectedCsrCustomer is non-null here because AddProductCommand can only execute with a
        /// customer selected.
        /// </summary>
        private void OnAddProduct(CsrProduct csrProduct)
        {
            csrProduct.CsrCustomer = this.SelectedCsrCustomer;
            csrProduct.CustomerID = this.SelectedCsrCustomer.CustomerID;
            WinAddCsrProduct.Show(csrProduct, EditorType.Add);
        }

        /// <summary>
        /// Opens a modal dialog and sends the check only when DialogResult is true, reading the
        /// typed password from the dialog's view model. The result arrives in OnUserAccount as
        /// AccountPwdCheck.
        /// </summary>
        private void OnCheckPwd(CsrAccount csrAccount)
        {
            if (csrAccount != null)
            {
                WinCheckPwdCsrAccount win = new WinCheckPwdCsrAccount();
                win.ShowDialog();
                if (win.DialogResult == true)
                {
                    HttpChannel.CheckPwdCsrAccount(new UserAccount()
                    {
                        AccountID = csrAccount.AccountID,
                        AccountDeskCode = csrAccount.AccountDeskCode,
                        AccountType = csrAccount.AccountType,
                        AccountPwd = (win.DataContext as WinCheckPwdCsrAccountVM).AccountPass
                    });
                }
            }
        }

        /// <summary>
        /// Releases the add-account loading view, stores the sorted accounts and desk codes, then
        /// rebuilds the visible accounts for the selected product.
        /// </summary>
        private void OnCsrAccountList(List<CsrAccount> obj)
        {
            LoadingView.Release("WinAddCsrAccount");
            AllCsrAccountList = obj.OrderBy(i => i.AccountID).ToList();
            this.accountDeskCodeList = this.AllCsrAccountList.Select(i => i.AccountDeskCode).ToList();
            SetCsrAccountCollection();
        }

        private void OnCsrCustomerList(List<CsrCustomer> obj)
        {
            // Remembers the selected customer's ID so the selection survives a reload.
            var id = this.SelectedCsrCustomer?.CustomerID;
            if ((LoginInfo.UserType & (UserType.SysAdmin | UserType.Admin)) != 0)
            {
                this.CsrCustomerCollection = obj.OrderBy(i => i.CustomerID).ToDispatcherObservableCollection();
            }
            else
            {
                // A non-administrator login sees only its own customer. If that customer is not in the
                // list the collection is empty.
                this.CsrCustomerCollection = obj.Where(i => i.CustomerID == LoginInfo.CsrCustomer.CustomerID).Take(1).ToDispatcherObservableCollection();
            }

            // Example: with customer 7 selected and 7 in the new list, 7 stays selected; otherwise
            // the first customer is taken, or null if the list is empty. The setter cascades to
            // products and accounts.
            this.SelectedCsrCustomer = this.CsrCustomerCollection.FirstOrDefault(i => i.CustomerID == id) ?? CsrCustomerCollection.FirstOrDefault();
            SetCsrAccountCollection();
        }

        /// <summary>
        /// Releases the add-product loading view, links each product to its customer from DataCoach
        /// and, for the Advisor management model, to its approving user, then rebuilds the visible
        /// products.
        /// </summary>
        private void OnCsrProductList(List<CsrProduct> obj)
        {
            LoadingView.Release("WinAddCsrProduct");
            Parallel.ForEach(obj, item =>
            {
                item.CsrCustomer = DataCoach.Instance.GetCustomer(item.CustomerID);
                if (item.ManageModel == ManageModel.Advisor)
                {
                    item.Approvaler = DataCoach.Instance.GetUser(item.ApprovalerID);
                }
            });

            this.AllCsrProductList = obj;
            SetCsrProductCollection();
        }

        /// <summary>
        /// A null list is ignored and the current users are kept.
        /// </summary>
        private void OnCsrUserList(List<CsrUser> obj)
        {
            if (obj != null)
            {
                this.CsrUserList.Clear();
                this.CsrUserList.AddRange(obj);
            }
        }

        /// <summary>
        /// Sync is sent only after IsPassChecked was set by a successful password check in
        /// OnUserAccount; the "OnUserAccount" loading key is released when that handler runs.
        /// </summary>
        private void OnDataSyn(CsrAccount csrAccount)
        {
            if (csrAccount.IsPassChecked)
            {
                LoadingView.Show(changTitle =>
                {
                    HttpChannel.DataSynCsrAccount(new UserAccount()
                    {
                        AccountID = csrAccount.AccountID,
                        AccountDeskCode = csrAccount.AccountDeskCode,
                        AccountType = csrAccount.AccountType
                    });
                }, "正在同步", "OnUserAccount");
            }
            else
            {
                Toast.Show("请先完成[密码校验]!");
            }

        }

        /// <summary>
        /// Deletion is refused when the account is already synchronized or when any user's
        /// ProductPermissions has the account ID as a key; otherwise the user must confirm.
        /// </summary>
        private void OnDelAccount(CsrAccount csrAccount)
        {
            if (csrAccount == null) return;

            if (csrAccount.IsDataSynchronized)
            {
                Toast.Show("此交易单元已做[数据同步],不能删除");
                return;
            }

            if (this.CsrUserList.Any(i => i.ProductPermissions.Keys.Contains(csrAccount.AccountID)))
            {
                Toast.Show("请在[用户管理]中，删除对应权限");
                return;
            }

            if (MessageBoxEx.Show("是否删除[" + csrAccount.AccountName + "]?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteCsrAccount(csrAccount);
            }
        }

        /// <summary>
        /// CsrAccountCollection holds the accounts of the selected product, which is the product
        /// DelProductCommand passes, so a product can be deleted only when it has no accounts.
        /// </summary>
        private void OnDelProduct(CsrProduct csrProduct)
        {
            if (csrProduct == null) return;

            if (this.CsrAccountCollection.IsEmpty())
            {
                if (MessageBoxEx.Show("是否删除[" + csrProduct.ShortName + "]?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    HttpChannel.DeleteCsrProduct(csrProduct);
                }

            }
            else
            {
                Toast.Show("此产品下具有[交易单元],不能删除");
            }
        }

        /// <summary>
        /// Only failed ADD or UPDF operations on products or accounts are handled, releasing the
        /// matching editor's loading view; other operations and message names are ignored.
        /// </summary>
        private void OnFailMessage(FailMessage obj)
        {
            if (obj != null)
            {
                if (obj.DataOp == DataOp.ADD || obj.DataOp == DataOp.UPDF)
                {
                    switch (obj.JsonMsgName)
                    {
                        case JsonMsgNames.CsrProduct:
                            {
                                LoadingView.Release("WinAddCsrProduct");
                            }
                            break;
                        case JsonMsgNames.CsrAccount:
                            {
                                LoadingView.Release("WinAddCsrAccount");
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The status of the item in the list is changed in place before the upload is sent.
        /// </summary>
        private void OnFrozenAccount(CsrAccount csrAccount)
        {
            csrAccount.AccountStatus = AccountStatus.Frozen;
            HttpChannel.UploadCsrAccount(csrAccount);
        }

        /// <summary>
        /// Same as freezing, but sets the status back to Normal.
        /// </summary>
        private void OnNormalAccount(CsrAccount csrAccount)
        {
            csrAccount.AccountStatus = AccountStatus.Normal;
            HttpChannel.UploadCsrAccount(csrAccount);
        }

        private void OnShowShareHolder(CsrAccount csrAccount)
        {
            WinShowShareHolder.Show(csrAccount);
        }

        private void OnUpDateAccount(CsrAccount csrAccount)
        {
            if (csrAccount == null) return;

            // The selected account's own type is left out so the editor still allows it. Example:
            // types A, B and C with B selected gives A and C.
            this.ExistAccountTypeList = this.CsrAccountCollection.Where(i => i.AccountType != SelectedCsrAccount.AccountType).Select(i => i.AccountType).Distinct().ToList();
            WinAddCsrAccount.Show(csrAccount, this.OwnerProcessList, this.ExistAccountTypeList, EditorType.Modify, this.accountDeskCodeList);
        }

        private void OnUpDateProduct(CsrProduct csrProduct)
        {
            WinAddCsrProduct.Show(csrProduct, EditorType.Modify);
        }

        /// <summary>
        /// Releases the sync loading view first on every reply. For OK, the first account in the
        /// collection whose ID is in the reply gets its flag set and each returned account is
        /// fetched again by ID. For FAIL, that flag is cleared and the server's error is shown.
        /// </summary>
        private void OnUserAccount(NetData<List<UserAccount>> obj)
        {
            LoadingView.Release("OnUserAccount");
            if (obj.Flag == ResultFlag.OK)
            {
                switch (obj.JsonMsgNames)
                {
                    case JsonMsgNames.AccountPwdCheck:
                        {
                            this.CsrAccountCollection.FirstOrDefault(i => obj.Data.Any(j => j.AccountID == i.AccountID)).IsPassChecked = true;
                            Toast.Show("[密码校验]成功,请同步数据");
                            foreach (UserAccount item in obj.Data)
                            {
                                // The account ID is cast to int for the per-account request.
                                HttpChannel.GetCsrAccountByAccountID((int)item.AccountID, "DataCoach_UserAccount");
                            }
                        }
                        break;
                    case JsonMsgNames.AccountSync:
                        {
                            this.CsrAccountCollection.FirstOrDefault(i => obj.Data.Any(j => j.AccountID == i.AccountID)).IsDataSynchronized = true;
                            Toast.Show("[同步数据]成功");
                            foreach (UserAccount item in obj.Data)
                            {
                                HttpChannel.GetCsrAccountByAccountID((int)item.AccountID, "DataCoach_UserAccount");
                            }
                        }
                        break;
                }
            }
            else if (obj.Flag == ResultFlag.FAIL)
            {
                switch (obj.JsonMsgNames)
                {
                    case JsonMsgNames.AccountPwdCheck:
                        {
                            this.CsrAccountCollection.FirstOrDefault(i => obj.Data.Any(j => j.AccountID == i.AccountID)).IsPassChecked = false;
                            Toast.Show(obj.ErrorMsg);
                        }
                        break;
                    case JsonMsgNames.AccountSync:
                        {
                            // A failed sync clears IsDataSynchronized, so OnDelAccount no longer
                            // blocks deletion on that account.
                            this.CsrAccountCollection.FirstOrDefault(i => obj.Data.Any(j => j.AccountID == i.AccountID)).IsDataSynchronized = false;
                            Toast.Show(obj.ErrorMsg);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps the selected account by ID across rebuilds. Example: account 1002 selected and
        /// present in the new list, so the matching new instance is selected; if 1002 is absent the
        /// selection becomes null.
        /// </summary>
        private void SetCsrAccountCollection()
        {
            var id = this.SelectedCsrAccount?.AccountID;
            // When no accounts are loaded yet, the current collection is kept as it is.
            if (!this.AllCsrAccountList.IsEmpty() && this.SelectedCsrProduct != null)
            {
                this.CsrAccountCollection = this.AllCsrAccountList.Where(i => i.ProductID == this.SelectedCsrProduct.ProductID).OrderBy(i => i.AccountID).ToDispatcherObservableCollection();
            }

            if (id != null)
            {
                this.SelectedCsrAccount = this.CsrAccountCollection.FirstOrDefault(i => i.AccountID == id);
            }

            // Without a product the current collection is cleared in place rather than replaced.
            if (this.SelectedCsrProduct == null)
            {
                this.CsrAccountCollection.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the customer's products sorted by ID, then keeps the previous product by ID or
        /// falls back to the first. Example: product 3 was selected and is gone, so the lowest-ID
        /// product is chosen. Setting SelectedCsrProduct rebuilds the accounts.
        /// </summary>
        private void SetCsrProductCollection()
        {
            if (!this.AllCsrProductList.IsEmpty() && this.SelectedCsrCustomer != null)
            {
                var id = this.SelectedCsrProduct?.ProductID;
                this.CsrProductCollection = this.AllCsrProductList.Where(i => i.CustomerID == this.SelectedCsrCustomer.CustomerID).OrderBy(i => i.ProductID).ToDispatcherObservableCollection();
                this.SelectedCsrProduct = this.CsrProductCollection.FirstOrDefault(i => i.ProductID == id) ?? this.CsrProductCollection.FirstOrDefault();
            }

            // With no customer selected the product list is cleared in place, and
            // SelectedCsrProduct is left unchanged.
            if (this.SelectedCsrCustomer == null)
            {
                this.CsrProductCollection.Clear();
            }
        }
    }
}
