/*
 * Keeps cached customers, accounts, products, roles and users, each list replaced whole whenever
 * DataCoach publishes it. Selecting a customer filters the cached users into CsrUserCollection,
 * links each user to its role and customer, and flattens their sites into SiteInfos. The commands
 * act on the selected user: freeze, thaw, cancel, unlock and password reset send changes through
 * HttpChannel. Add and modify first build one permission row per account of the selected customer,
 * then open WinAddCsrUser. The loading overlay keyed by WinAddCsrUser is released when a user list
 * arrives or when a CsrUser add or update fails.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Events;

namespace GALRETRA.UI.Controls
{
    public class UcCsrUserVM : BaseViewModel
    {
        /// <summary>
        /// Replaced and sorted by AccountID on each account event; SetPermisson reads it to build
        /// permission rows for the selected customer.
        /// </summary>
        private readonly List<CsrAccount> csrAccountList = new List<CsrAccount>();
        private readonly List<CsrProduct> csrProductList = new List<CsrProduct>();
        /// <summary>
        /// Every user from the last user-list event across all customers; CsrUserCollection holds
        /// only the selected customer's slice of it.
        /// </summary>
        private readonly List<CsrUser> csrUserList = new List<CsrUser>();
        /// <summary>
        /// Permission rows for the selected customer's accounts, rebuilt by SetPermisson and handed
        /// to WinAddCsrUser; AssignProductPermission looks rows up by ID.
        /// </summary>
        private readonly List<ProductPermission> rootList = new List<ProductPermission>();
        /// <summary>
        /// Refilled on the UI thread; used to resolve each user's SysRole from RoleID.
        /// </summary>
        private readonly List<SysRole> sysRoleList = new List<SysRole>();
        private DispatcherObservableCollection<CsrCustomer> csrCustomerCollection = new DispatcherObservableCollection<CsrCustomer>();
        private DispatcherObservableCollection<CsrUser> csrUserCollection = new DispatcherObservableCollection<CsrUser>();

        public UcCsrUserVM()
        {
            InitProperty();
            InitCommand();
        }

        public RelayCommand AddUserCommand { get; set; }

        public RelayCommand CancelUserCommand { get; set; }

        public DispatcherObservableCollection<CsrCustomer> CsrCustomerCollection
        {
            get => csrCustomerCollection;
            set
            {
                csrCustomerCollection = value;
                RaisePropertyChanged(() => CsrCustomerCollection);
            }
        }

        public DispatcherObservableCollection<CsrUser> CsrUserCollection
        {
            get => csrUserCollection;
            // Assigning a collection links each user to its role and customer by ID, with null
            // where nothing matches. Linking happens only here, so roles loaded afterwards reach
            // users only at the next assignment.
            set
            {
                csrUserCollection = value;
                RaisePropertyChanged(() => CsrUserCollection);
                if (value != null)
                {
                    foreach (var user in value)
                    {
                        user.SysRole = sysRoleList?.FirstOrDefault(i=>i.RoleID == user.RoleID);
                        user.CsrCustomer = CsrCustomerCollection?.FirstOrDefault(i=>i.CustomerID == user.CustomerID);
                    }
                }
            }
        }

        public RelayCommand FreezeUserCommand { get; set; }

        public RelayCommand ModifyUserCommand { get; set; }

        public RelayCommand RefrushUserCommand { get; private set; }

        public RelayCommand ResetPwdCommand { get; set; }

        public CsrCustomer SelectedCsrCustomer
        {
            get => selectedCsrCustomer;
            // Changing the customer refilters the shown users through SetCsrUserCollection.
            set
            {
                selectedCsrCustomer = value;
                RaisePropertyChanged(() => SelectedCsrCustomer);
                SetCsrUserCollection();
            }
        }

        public CsrUser SelectedCsrUser
        {
            get => selectedCsrUser;
            set
            {
                selectedCsrUser = value;
                RaisePropertyChanged(() => SelectedCsrUser);
            }
        }

        public List<SiteInfo> SiteInfos
        {
            get => siteInfos;
            set => Set(() => SiteInfos, ref siteInfos, value);
        }

        public RelayCommand ThawUserCommand { get; set; }

        public RelayCommand UnlockUserCommand { get; set; }
        CsrCustomer selectedCsrCustomer;
        CsrUser selectedCsrUser;
        List<SiteInfo> siteInfos;
        string searchUser;
        public string SearchUser
        {
            get => searchUser;
            // Text that gives a positive number through ToInt32(0) is taken as a user ID: the user
            // is looked up in DataCoach, its customer is selected, which refilters the users, and
            // then the user itself is selected. For example, "42" for user 42 under customer 7
            // selects customer 7 and then user 42, while "0" only stores the text.
            set
            {                
                Set(() => SearchUser, ref searchUser, value);
                var findId = value.ToInt32(0);
                if (findId > 0)
                {
                    var user = DataCoach.Instance.GetUser(findId);
                    if (user != null)
                    {
                        SelectedCsrCustomer = CsrCustomerCollection.FirstOrDefault(i => i.CustomerID == user.CustomerID);
                        SelectedCsrUser = CsrUserCollection.FirstOrDefault(i => i.UserID == user.UserID);
                    }
                }
            }
        }
        /// <summary>
        /// Clears all three flags on every row of tempList. Then, for each product entry, it finds
        /// the rootList row with that ID and sets the flags named by its Permission values. For
        /// example, {3: [Query, Trade]} sets IsQueryPer and IsTradePer on row 3 and leaves
        /// IsApprovalPer false. An entry with no matching row writes to a new object that is not
        /// kept, so it has no visible effect.
        /// </summary>
        private void AssignProductPermission(List<ProductPermission> tempList,
            Dictionary<int, List<Permission>> productPermissions)
        {
            foreach (var item in tempList)
            {
                item.IsQueryPer = false;
                item.IsTradePer = false;
                item.IsApprovalPer = false;
            }

            if (productPermissions != null && productPermissions.Count > 0)
                foreach (var item in productPermissions)
                {
                    var productPermission = rootList.FirstOrDefault(i => i.ID == item.Key) ??
                                            new ProductPermission();
                    if (item.Value.Count != 0)
                        foreach (var permission in item.Value)
                        {
                            switch (permission)
                            {
                                case Permission.Query:
                                    productPermission.IsQueryPer = true;
                                    break;
                                case Permission.Trade:
                                    productPermission.IsTradePer = true;
                                    break;
                                case Permission.Approval:
                                    productPermission.IsApprovalPer = true;
                                    break;
                            }
                        }
                }
        }

        /// <summary>
        /// Needs a selected customer, since SetPermisson reads its CustomerID. The rows start with
        /// all flags false, so a new user begins with no product rights. The user is bound to the
        /// current customer and given a preset password before the editor opens in Add mode.
        /// </summary>
        private void DoAddUser(CsrUser csrUser)
        {
            SetPermisson();

            foreach (var item in rootList)
            {
                item.IsQueryPer = false;
                item.IsTradePer = false;
                item.IsApprovalPer = false;
            }
            csrUser.CsrCustomer = SelectedCsrCustomer;
            csrUser.Password = "123456";
            WinAddCsrUser.Show(csrUser, sysRoleList, rootList, EditorType.Add);
        }
        /// <summary>
        /// Only a No answer stops it; the Deleted status is written onto the listed object itself
        /// before the upload.
        /// </summary>
        private void DoCancelUser(CsrUser csrUser)
        {
            if (csrUser == null)
                return;

            var res = MessageBoxEx.Show($"是否注销用户[{csrUser.UserName}]?", System.Windows.MessageBoxButton.YesNo,
                System.Windows.MessageBoxImage.Asterisk);
            if (res == System.Windows.MessageBoxResult.No)
                return;

            csrUser.Status = UserStatus.Deleted;
            HttpChannel.UploadCsrUser(csrUser); 
        }
        /// <summary>
        /// Same flow as cancel: only a No answer stops it, and the Frozen status is set on the
        /// listed object before the upload.
        /// </summary>
        private void DoFreezeUser(CsrUser csrUser)
        {
            if (csrUser == null)
                return;

            var res = MessageBoxEx.Show($"是否冻结用户[{csrUser.UserName}]?", System.Windows.MessageBoxButton.YesNo,
                System.Windows.MessageBoxImage.Asterisk);
            if (res == System.Windows.MessageBoxResult.No)
                return;
            
            csrUser.Status = UserStatus.Frozen;
            HttpChannel.UploadCsrUser(csrUser);
        }

        /// <summary>
        /// Receives a JSON deep copy, so edits in the dialog do not touch the listed user. Customer
        /// and role are re-linked on the copy from the current lists. PasswordAgain is filled to
        /// match Password, and the permission flags are set from the user's ProductPermissions
        /// before the editor opens in Modify mode.
        /// </summary>
        private void DoModifyUser(CsrUser csrUser)
        {
            if (csrUser == null)
                return;

            SetPermisson();

            csrUser.CsrCustomer = CsrCustomerCollection.FirstOrDefault(i => i.CustomerID == csrUser.CustomerID);
            csrUser.SysRole = sysRoleList.FirstOrDefault(i => i.RoleID == csrUser.RoleID);
            csrUser.PasswordAgain = csrUser.Password;

            AssignProductPermission(rootList, csrUser.ProductPermissions);
            WinAddCsrUser.Show(csrUser, sysRoleList, rootList, EditorType.Modify);
        }

        /// <summary>
        /// Requests the full user list; the result arrives through OnCsrUserList.
        /// </summary>
        private void DoRefrushUserCommand()
        {
            HttpChannel.GetCsrUser();
        }
        /// <summary>
        /// Unlike cancel and freeze, only an explicit Yes proceeds here.
        /// </summary>
        private void DoResetPwd(CsrUser csrUser)
        {
            if (csrUser != null)
            {
                var res = MessageBoxEx.Show($"是否确定重置用户:[{csrUser.UserID}]的密码?", System.Windows.MessageBoxButton.YesNo,
                    System.Windows.MessageBoxImage.Asterisk);
                if (res == System.Windows.MessageBoxResult.Yes)
                {
                    HttpChannel.ModifyUserPwd(csrUser.UserID,"123456");
                }
            }
        }
        /// <summary>
        /// Unlike freeze, this asks for no confirmation.
        /// </summary>
        private void DoThawUser(CsrUser csrUser)
        {
            if (csrUser == null)
                return;
            
            csrUser.Status = UserStatus.Normal;
            HttpChannel.UploadCsrUser(csrUser);
        }
        /// <summary>
        /// Reached through UnlockUserCommand, whose CanExecute requires the selected user to be
        /// Locked and therefore non-null.
        /// </summary>
        private void DoUnlockUserCommand(CsrUser selectedCsrUser)
        {
            selectedCsrUser.Status = UserStatus.Normal;
            HttpChannel.UserUnlock(selectedCsrUser);
        }
        /// <summary>
        /// The CanExecute rules follow the status: freeze needs Normal, thaw needs Frozen, unlock
        /// needs Locked. Cancel, modify and reset need only a selection, and add and refresh are
        /// always enabled.
        /// </summary>
        private void InitCommand()
        {
            AddUserCommand = new RelayCommand(() => { DoAddUser(new CsrUser()); });
            CancelUserCommand = new RelayCommand(() => { DoCancelUser(SelectedCsrUser); }, () => SelectedCsrUser != null);
            FreezeUserCommand = new RelayCommand(() => { DoFreezeUser(SelectedCsrUser); }, () => SelectedCsrUser?.Status == UserStatus.Normal);
            ModifyUserCommand = new RelayCommand(() => { DoModifyUser(SelectedCsrUser.DeepCloneJson()); },
                () => SelectedCsrUser != null);
            ResetPwdCommand = new RelayCommand(() => { DoResetPwd(SelectedCsrUser); }, () => SelectedCsrUser != null);
            ThawUserCommand = new RelayCommand(() => { DoThawUser(SelectedCsrUser); }, () => SelectedCsrUser?.Status == UserStatus.Frozen);
            UnlockUserCommand = new RelayCommand(() => { DoUnlockUserCommand(SelectedCsrUser); }, () => SelectedCsrUser?.Status == UserStatus.Locked);
            RefrushUserCommand = new RelayCommand(DoRefrushUserCommand);
        }

        /// <summary>
        /// List events deliver whole collections, the single-user event reports one changed user
        /// with its DataOp, and FailMessage covers failed network requests.
        /// </summary>
        private void InitProperty()
        {
            DataCoach.Instance.SubEvent<CsrCustomer>(OnCsrCustomerList);
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccountList);
            DataCoach.Instance.SubEvent<CsrProduct>(OnCsrProductList);
            DataCoach.Instance.SubEvent<SysRole>(OnSysRoleList);
            DataCoach.Instance.SubEvent<CsrUser>(OnCsrUserList);
            DataCoach.Instance.SubSingleEvent<CsrUser>(OnCsrUser);

            MessageHub.SubNetMsg<FailMessage>(OnFailMessage);
        }
        private void OnCsrAccountList(List<CsrAccount> obj)
        {
            csrAccountList.Clear();
            csrAccountList.AddRange(obj.OrderBy(i => i.AccountID));
        }
        /// <summary>
        /// Selecting the lowest-ID customer after each reload triggers SetCsrUserCollection, so the
        /// shown users follow the reload. An empty list leaves the previous selection in place.
        /// </summary>
        private void OnCsrCustomerList(List<CsrCustomer> obj)
        {
            CsrCustomerCollection.Clear();
            CsrCustomerCollection.AddRange(obj.OrderBy(i => i.CustomerID));
            if (!CsrCustomerCollection.IsEmpty())
            {
                SelectedCsrCustomer = CsrCustomerCollection[0];
            }
        }
        private void OnCsrProductList(List<CsrProduct> obj)
        {
            csrProductList.Clear();
            csrProductList.AddRange(obj.OrderBy(i => i.ProductID));
        }
        /// <summary>
        /// Only additions react, by requesting that user by ID tagged with this class name; null
        /// users and other operations are ignored.
        /// </summary>
        private void OnCsrUser(CsrUser csrUser,DataOp? dataOp)
        {
            if (dataOp == DataOp.ADD && csrUser != null)
            {
                HttpChannel.GetCsrUser(csrUser.UserID,nameof(UcCsrUserVM));
            }
        }
        /// <summary>
        /// A user list arriving ends the editor's wait by releasing its overlay, then the shown
        /// users are rebuilt from the new cache.
        /// </summary>
        private void OnCsrUserList(List<CsrUser> obj)
        {
            LoadingView.Release(nameof(WinAddCsrUser));
            csrUserList.Clear();
            csrUserList.AddRange(obj.OrderBy(i => i.UserID));
            SetCsrUserCollection();
        }
        /// <summary>
        /// A failed CsrUser add (ADD) or update (UPDF) also releases the overlay, so the editor
        /// does not wait for a list that will not come.
        /// </summary>
        private void OnFailMessage(FailMessage obj)
        {
            if (obj == null)
                return;

            if (obj.JsonMsgName == JsonMsgNames.CsrUser)
            {
                if (obj.DataOp == DataOp.ADD || obj.DataOp == DataOp.UPDF)
                    LoadingView.Release(nameof(WinAddCsrUser));
            }
        }
        private void OnSysRoleList(List<SysRole> obj)
        {
            // Filled on the UI thread, the same thread on which SetCsrUserCollection links users
            // to roles.
            DispatcherHelper.CheckBeginInvokeOnUI(()=>
            {
                sysRoleList.Clear();
                sysRoleList.AddRange(obj);
            });
        }

        private void SetCsrUserCollection()
        {
            // Runs on the UI thread because it replaces bound collections. It filters cached users
            // to the selected customer, sorted by UserID, and assigns them through the setter,
            // which links roles and customers.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (!csrUserList.IsEmpty() && SelectedCsrCustomer != null)
                {
                    CsrUserCollection = csrUserList
                        .Where(i => i.CustomerID == SelectedCsrCustomer.CustomerID).OrderBy(i => i.UserID)
                        .ToDispatcherObservableCollection();
                    if (!CsrUserCollection.IsEmpty())
                    {
                        foreach (var user in CsrUserCollection)
                        {
                            // Each site is stamped with its owner's ID before flattening. For
                            // example, user 5 with two sites and user 8 with one give three
                            // SiteInfos, two of them carrying UserID 5. An empty filter result
                            // keeps the previous SiteInfos.
                            foreach (var siteInfo in user.SiteInfos)
                            {
                                siteInfo.UserID = user.UserID;
                            }
                        }
                        SiteInfos = CsrUserCollection.SelectMany(i => i.SiteInfos).ToList();
                    }  
                }
                // With no user cache but a selected customer, the collection stays as it was; with
                // no customer, it is emptied.
                if (SelectedCsrCustomer == null)
                {
                    CsrUserCollection.Clear();
                }
            });
        }

        /// <summary>
        /// Builds one row per account of the selected customer, all flags false, each paired with
        /// the product matching its ProductID, or null if there is none. Needs a non-null
        /// SelectedCsrCustomer.
        /// </summary>
        private void SetPermisson()
        {
            rootList.Clear();
            foreach (var account in csrAccountList
                .Where(i => i.CustomerID == SelectedCsrCustomer.CustomerID).ToList())
            {
                rootList.Add(new ProductPermission(
                    account.AccountID,
                    account.AccountName,
                    false,
                    false,
                    false,
                    csrProductList.FirstOrDefault(i => i.ProductID == account.ProductID)));
            }
        }
    }
}
