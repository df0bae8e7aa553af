/*
 * View model for a dialog that edits a CsrProduct in place and picks its approver, status and
 * instruction users. The constructor loads the candidate lists from DataCoach and pre-selects the
 * users the product already names. It then subscribes to the product's PropertyChanged so that
 * changing ManageModel re-runs SetView, which resizes the owning window and toggles the
 * user-picker panels. Save checks the inputs and writes the selected traders, dispatchers and
 * status back to the product. Save and Cancel both unsubscribe from the product before setting the
 * dialog result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Framework;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddCsrProductVM
    /// </summary>
    public class WinAddCsrProductVM : BaseViewModel
    {
        /// <summary>
        /// The owning window, kept so that SetView can change its Width when the management model
        /// changes.
        /// </summary>
        private readonly WinAddCsrProduct win;
        /// <summary>
        /// The narrow width is used for models with no user pickers, and the wide one for the
        /// instruction models that show them.
        /// </summary>
        private const double ThinWidth = 350;
        private const double WideWidth = 700;
        private CsrProduct csrProduct;
        private DispatcherObservableCollection<ProductStatus> productStatusCollection;
        private ProductStatus selectedProductStatus;
        private Visibility dispachVisibility = Visibility.Collapsed;
        /// <summary>
        /// 指令分派
        /// </summary>
        public Visibility DispachVisibility
        {
            get { return dispachVisibility; }
            set { Set(() => DispachVisibility, ref dispachVisibility, value); }
        }
        private Visibility tradeVisibility = Visibility.Collapsed;
        /// <summary>
        /// 交易员可见性
        /// </summary>
        public Visibility TradeVisibility
        {
            get { return tradeVisibility; }
            set { Set(() => TradeVisibility, ref tradeVisibility, value); }
        }
        private Visibility usersVisibility = Visibility.Collapsed;
        /// <summary>
        /// 用户可见性
        /// </summary>
        public Visibility UsersVisibility
        {
            get { return usersVisibility; }
            set { Set(() => UsersVisibility, ref usersVisibility, value); }
        }
        /// <summary>
        /// 授信列表
        /// </summary>
        public List<CsrUser> ApprovalerList { get; set; } = new List<CsrUser>();
        /// <summary>
        /// 机构模式
        /// </summary>
        public List<ManageModel> ManageModelList { get; set; } = new List<ManageModel>();
        /// <summary>
        /// 机构
        /// </summary>
        public CsrProduct CsrProduct
        {
            get { return csrProduct; }
            set { Set(() => CsrProduct, ref csrProduct, value); }
        }
        /// <summary>
        /// 产品状态
        /// </summary>
        public DispatcherObservableCollection<ProductStatus> ProductStatusCollection
        {
            get { return productStatusCollection; }
            set { productStatusCollection = value; RaisePropertyChanged("ProductStatusCollection"); }
        }
        /// <summary>
        /// 当前状态
        /// </summary>
        public ProductStatus SelectedProductStatus
        {
            get { return selectedProductStatus; }
            set { selectedProductStatus = value; RaisePropertyChanged("SelectedProductStatus"); }
        }
        /// <summary>
        /// 保存命令
        /// </summary>
        public RelayCommand<Window> SaveSiteCommand { get; set; }
        /// <summary>
        /// 取消命令
        /// </summary>
        public RelayCommand<Window> CancelCommand { get; set; }
        /// <summary>
        /// Candidate instruction users grouped by UserType. A type has no key at all when no
        /// candidate of that type exists, which is why every lookup first checks ContainsKey.
        /// </summary>
        public Dictionary<UserType, List<SelectorItem<CsrUser>>> Users { get; }
        public List<bool> BoolList { get; set; }
        public WinAddCsrProductVM(CsrProduct csrProduct, WinAddCsrProduct winAddCsrProduct)
        {
            this.win = winAddCsrProduct;
            CsrProduct = csrProduct;
            // Offers every defined ProductStatus value.
            ProductStatusCollection = new DispatcherObservableCollection<ProductStatus>((ProductStatus[])System.Enum.GetValues(typeof(ProductStatus)));
            // The status is edited through SelectedProductStatus and only copied back to the
            // product on save, so cancelling leaves the product's status unchanged.
            SelectedProductStatus = CsrProduct.ProductStatus;
            // Approvers are Admin users of the same customer for whom at least one product
            // permission list contains Approval.
            ApprovalerList = DataCoach.Instance.GetDataList<CsrUser>().Where(i => i.CustomerID == CsrProduct.CustomerID && i.UserType == UserType.Admin && i.ProductPermissions.Values.Any(j=>j.Any(z=>z== Permission.Approval))).ToList();
            ManageModelList = LinqExtend.Enums<ManageModel>(this).ToList();
            BoolList = new List<bool> { false, true };
            if (ApprovalerList.Count > 0)//默认授信
            {
                // Re-links the approver object by ApprovalerID. If that ID is not among the
                // candidates, Approvaler becomes null. If there are no candidates at all, the
                // existing value is left untouched.
                CsrProduct.Approvaler = ApprovalerList.FirstOrDefault(i => i.UserID == CsrProduct.ApprovalerID);
            }
            // A user is a candidate when it is a dispatcher or trader and at least one of its
            // permission keys resolves, through GetAccount, to an account with this product's
            // ProductID.
            this.Users = DataCoach.Instance.GetDataList<CsrUser>().Where(i => (i.UserType == UserType.InstructionDispatcher || i.UserType == UserType.InstructionTrader) && i.ProductPermissions.Select(j => DataCoach.Instance.GetAccount(j.Key).ProductID).Contains(CsrProduct.ProductID)).GroupBy(i => i.UserType).ToDictionary(i => i.Key, i => i.Select(j => new SelectorItem<CsrUser> { Content = j }).ToList());
            // Marks the product's existing traders as selected by matching UserID. Saved traders
            // that are no longer candidates are silently dropped from the selection.
            if (!csrProduct.Traders.IsEmpty() && this.Users.ContainsKey(UserType.InstructionTrader))
            {
                foreach (var item in csrProduct.Traders)
                {
                    var user = this.Users[UserType.InstructionTrader].FirstOrDefault(i => i.Content.UserID == item.UserID);
                    if (user != null)
                    {
                        user.IsSelected = true;
                    }
                }
            }
            if (!csrProduct.Dispatchers.IsEmpty() && this.Users.ContainsKey(UserType.InstructionDispatcher))
            {
                foreach (var item in csrProduct.Dispatchers)
                {
                    var user = this.Users[UserType.InstructionDispatcher].FirstOrDefault(i => i.Content.UserID == item.UserID);
                    if (user != null)
                    {
                        user.IsSelected = true;
                    }
                }
            }
            // Commands are created and the view is sized before the change handler is attached, so
            // the initial layout comes from the constructor and later layouts come from
            // ManageModel changes.
            InitCommand();
            SetView();
            this.csrProduct.PropertyChanged += CsrProduct_PropertyChanged;
        }
        /// <summary>
        /// 当属性变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CsrProduct_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a ManageModel change affects the layout. Other property changes are ignored.
            if (e.PropertyName == "ManageModel") SetView();
        }
        /// <summary>
        /// 设置样式
        /// </summary>
        private void SetView()
        {
            // Users logged in as Trade never see the instruction-user panels, whatever the model.
            if (LoginInfo.UserType != UserType.Trade)
            {
                switch (CsrProduct.ManageModel)
                {
                    case ManageModel.Trader:
                    case ManageModel.Advisor:
                        // Only UsersVisibility is collapsed here. TradeVisibility and
                        // DispachVisibility keep their previous values and are hidden only because
                        // the parent panel is collapsed.
                        win.Width = ThinWidth; UsersVisibility = Visibility.Collapsed;
                        break;
                    case ManageModel.Instruction_Trader:
                        // Instruction_Trader shows the trader list but hides the dispatcher list.
                        UsersVisibility = Visibility.Visible; TradeVisibility = Visibility.Visible; DispachVisibility = Visibility.Collapsed; win.Width = WideWidth;
                        break;
                    case ManageModel.Instruction_Dispatcher:
                        UsersVisibility = Visibility.Visible; TradeVisibility = Visibility.Visible; DispachVisibility = Visibility.Visible; win.Width = WideWidth;
                        break;
                }
            }
            else
            {
                // The window width is not changed in this branch.
                UsersVisibility = Visibility.Collapsed; TradeVisibility = Visibility.Collapsed; DispachVisibility = Visibility.Collapsed;
            }
        }
        #region Command
        /// <summary>
        /// 初始化Command
        /// </summary>
        private void InitCommand()
        {
            SaveSiteCommand = new RelayCommand<Window>(DoSave);
            CancelCommand = new RelayCommand<Window>(DoCancel);
        }
        /// <summary>
        /// 保存命令
        /// </summary>
        /// <param name="obj"></param>
        private void DoSave(Window obj)
        {
            // Detaches the layout handler so that the product's changes below do not call back
            // into this view model.
            this.csrProduct.PropertyChanged -= CsrProduct_PropertyChanged;
            if (String.IsNullOrWhiteSpace(CsrProduct.ShortName))
            {
                Toast.Show("[简称]不能为空");
                return;
            }
            if (String.IsNullOrWhiteSpace(CsrProduct.FullName))
            {
                Toast.Show("[全称]不能为空");
                return;
            }
            // For Trade users the Traders and Dispatchers lists are left exactly as they were
            // loaded.
            if (LoginInfo.UserType != UserType.Trade)
            {
                switch (CsrProduct.ManageModel)
                {
                    case ManageModel.Instruction_Trader:
                        // At least one trader must be selected. Otherwise the dialog stays open
                        // and the product is not modified further.
                        if (!Users.ContainsKey(UserType.InstructionTrader) || !Users[UserType.InstructionTrader].Any(i => i.IsSelected)) { Toast.Show("无指令交易员"); return; }
                        // Traders are rebuilt from the selected candidates only, and dispatchers
                        // are cleared because this model has none.
                        CsrProduct.Traders = Users[UserType.InstructionTrader].Where(i => i.IsSelected).Select(i => new InstructionUser { UserID = i.Content.UserID, UserName = i.Content.UserName, UserType = UserType.InstructionTrader }).ToList(); CsrProduct.Dispatchers = null;
                        break;
                    case ManageModel.Instruction_Dispatcher:
                        // The dispatcher check runs before the trader check, so the toast names
                        // the dispatcher when both are missing.
                        if (!Users.ContainsKey(UserType.InstructionDispatcher) || !Users[UserType.InstructionDispatcher].Any(i => i.IsSelected)) { Toast.Show("无指令分派员"); return; }
                        if (!Users.ContainsKey(UserType.InstructionTrader) || !Users[UserType.InstructionTrader].Any(i => i.IsSelected)) { Toast.Show("无指令交易员"); return; }
                        CsrProduct.Traders = Users[UserType.InstructionTrader].Where(i => i.IsSelected).Select(i => new InstructionUser { UserID = i.Content.UserID, UserName = i.Content.UserName, UserType = UserType.InstructionTrader }).ToList();
                        CsrProduct.Dispatchers = Users[UserType.InstructionDispatcher].Where(i => i.IsSelected).Select(i => new InstructionUser { UserID = i.Content.UserID, UserName = i.Content.UserName, UserType = UserType.InstructionDispatcher }).ToList();
                        break;
                    case ManageModel.Advisor:
                    case ManageModel.Trader:
                        // Models without instruction users clear both lists so that no stale
                        // selections are saved.
                        CsrProduct.Traders = null;
                        CsrProduct.Dispatchers = null;
                        break;
                }
            }
            // Status is written only after every check has passed, so a failed check does not
            // change the product's status.
            CsrProduct.ProductStatus = SelectedProductStatus;
            // In WPF, setting DialogResult on a window shown with ShowDialog closes it and returns
            // true to the caller.
            obj.DialogResult = true;
        }
        /// <summary>
        /// 取消命令
        /// </summary>
        /// <param name="obj"></param>
        private void DoCancel(Window obj)
        {
            // Returns false without writing SelectedProductStatus or the user selections. Other
            // fields were bound directly to the product and may already have changed.
            this.csrProduct.PropertyChanged -= CsrProduct_PropertyChanged;
            obj.DialogResult = false;
        }
        #endregion
    }
}
