/*
 * Keeps the risk-control rules of one RuleType in step with the DataCoach cache and lets the user
 * browse, add, copy, modify, approve, enable, disable and delete them, either at customer-wide
 * (global) scope or for a single product. The constructor builds the commands, then loads
 * customers' accounts and products and subscribes to RskRule and RskSymbolSet pushes. Each rule
 * push runs OnRskRule, which fills every rule's symbol lists from PreRskSymbolSets, links its
 * category, customer, product and template, and splits the rules into AllSecGlobalList and
 * AllSecProductList before refilling the bound collections. Selecting a customer or product only
 * refilters those two lists, and every command picks the selected global or product rule by its
 * RuleRange argument. Edits go through editor windows looked up in Types and are sent with
 * HttpChannel.
 */
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Subclasses supply RuleType, Types and OnSingleRskRule; the base RuleType is the enum default
    /// and the base Types is null, and add, browse and modify index Types directly.
    /// </summary>
    public abstract class BaseRiskControlVM : BaseViewModel
    {
        #region Constructors

        /// <summary>
        /// InitProperty runs inside this base constructor, so any handler it reaches reads the
        /// subclass RuleType and Types overrides before the subclass constructor body has run.
        /// </summary>
        public BaseRiskControlVM()
        {
            InitCommand();
            InitProperty();
        }

        #endregion

        #region Fields

        /// <summary>
        /// 绑定到客户列表全局风控
        /// </summary>
        private CsrCustomer csrCustomerGlobal;

        /// <summary>
        /// 绑定到客户列表产品风控
        /// </summary>
        private CsrCustomer csrCustomerProduct;

        /// <summary>
        /// Products of CsrCustomerProduct ordered by ProductID; it is replaced by a new collection
        /// rather than edited in place.
        /// </summary>
        private DispatcherObservableCollection<CsrProduct> csrProductBindList = new DispatcherObservableCollection<CsrProduct>();

        /// <summary>
        /// Product whose rules fill securityProductCollection, and the product a new product-scope
        /// rule is attached to.
        /// </summary>
        private CsrProduct csrProduct;

        /// <summary>
        /// Backing store for the bound global rules; replaced by a freshly filtered collection on
        /// each customer change and each rule push.
        /// </summary>
        private DispatcherObservableCollection<RskRule> securityGlobalCollection = new DispatcherObservableCollection<RskRule>();

        /// <summary>
        /// Backing store for the bound product rules; replaced on each product change and each rule
        /// push, and emptied when the product customer changes.
        /// </summary>
        private DispatcherObservableCollection<RskRule> securityProductCollection = new DispatcherObservableCollection<RskRule>();

        /// <summary>
        /// Shared scratch slot for the rule the current command works on; each command assigns it
        /// first, and DoUploadRskRule reads it, so it must be set before that call.
        /// </summary>
        private RskRule rskRule;

        /// <summary>
        /// Selection in the global grid; every command except add needs it non-null for the Grobal
        /// range.
        /// </summary>
        private RskRule selectedSecGlobalRisk;

        /// <summary>
        /// Selection in the product grid; every command except add needs it non-null for the
        /// Product range.
        /// </summary>
        private RskRule selectedSecProductRisk;

        #endregion

        #region Properties

        /// <summary>
        /// 全部风控全局规则
        /// </summary>
        public List<RskRule> AllSecGlobalList { get; set; } = new List<RskRule>();

        /// <summary>
        /// 全部风控产品规则
        /// </summary>
        public List<RskRule> AllSecProductList { get; set; } = new List<RskRule>();

        /// <summary>
        /// 资金账户列表
        /// </summary>
        public List<CsrAccount> CsrAccountList { get; set; } = new List<CsrAccount>();

        /// <summary>
        /// 绑定到客户列表全局风控
        /// </summary>
        public CsrCustomer CsrCustomerGlobal
        {
            get { return csrCustomerGlobal; }
            set
            {
                // After notifying the view, a null customer leaves the previous global rules
                // shown.
                Set(() => CsrCustomerGlobal, ref csrCustomerGlobal, value);
                if (value != null)
                {
                    SecurityGlobalCollection.Clear();
                    // Only rules already in AllSecGlobalList (this view's RuleType, ProductID -1)
                    // are candidates; for customer 10 holding rules 7, 3 and 5 the grid shows 3,
                    // 5, 7.
                    SecurityGlobalCollection = AllSecGlobalList.Where(i => i.CustomerID == value.CustomerID).OrderBy(i => i.RuleID).ToDispatcherObservableCollection();
                }
            }
        }

        /// <summary>
        /// 绑定到客户列表产品风控
        /// </summary>
        public CsrCustomer CsrCustomerProduct
        {
            get { return csrCustomerProduct; }
            set
            {
                // CsrProduct is not reset here, so it may still name a product of the previous
                // customer until a new product is picked.
                Set(() => CsrCustomerProduct, ref csrCustomerProduct, value);
                if (value != null)
                {
                    // Reads CsrProductList, so it yields nothing until InitProperty has loaded the
                    // products.
                    CsrProductBindList = CsrProductList
                        .Where(i => i.CustomerID == value.CustomerID)
                        .OrderBy(i => i.ProductID)
                        .ToDispatcherObservableCollection();
                    // Product rules stay empty until CsrProduct is set again or the next rule push
                    // refills them.
                    SecurityProductCollection.Clear();
                }
            }
        }

        public CsrProduct CsrProduct
        {
            get { return csrProduct; }
            set
            {
                Set(() => CsrProduct, ref csrProduct, value);
                if (value != null)
                {
                    // No sort is applied, yet the rules come out in RuleID order because OnRskRule
                    // adds them to AllSecProductList already sorted.
                    SecurityProductCollection = AllSecProductList
                        .Where(i => i.ProductID == value.ProductID)
                        .ToDispatcherObservableCollection();
                }
            }
        }

        /// <summary>
        /// 产品列表
        /// </summary>
        public DispatcherObservableCollection<CsrProduct> CsrProductBindList
        {
            get { return csrProductBindList; }
            set
            {
                Set(() => CsrProductBindList, ref csrProductBindList, value);
            }
        }

        /// <summary>
        /// 绑定客户列表回调命令
        /// </summary>
        public CallBackCommand CustomerCallBack { get; set; }

        /// <summary>
        /// 产品列表
        /// </summary>
        public List<CsrProduct> CsrProductList { get; set; } = new List<CsrProduct>();

        /// <summary>
        /// 创建品种集合时清除后的临时存储列表
        /// </summary>
        public List<RskSymbolSet> PreRskSymbolSets { get; set; } = new List<RskSymbolSet>();

        /// <summary>
        /// 刷新风控命令
        /// </summary>
        public RelayCommand RefreshRskRuleCommand { get; set; }

        /// <summary>
        /// 规则类型
        /// </summary>
        public virtual RuleType RuleType { get; }

        /// <summary>
        /// 品种集合
        /// </summary>
        public List<RskSymbolSet> RskSymbolSetList { get; set; } = new List<RskSymbolSet>();

        /// <summary>
        /// 风控模板列表
        /// </summary>
        public List<RskTemplate> RskTemplateList { get; set; } = new List<RskTemplate>();

        /// <summary>
        /// 风控类别列表
        /// </summary>
        public List<RskType> RskTypeList { get; set; } = new List<RskType>();

        /// <summary>
        /// 风控全局添加命令
        /// </summary>
        public RelayCommand<RuleRange> SecGlobalAddCommand { get; set; }

        /// <summary>
        /// 风控浏览命令
        /// </summary>
        public RelayCommand<RuleRange> SecGlobalBrowseCommand { get; set; }

        /// <summary>
        /// 风控审核命令
        /// </summary>
        public RelayCommand<RuleRange> SecGlobalCheckCommand { get; set; }

        /// <summary>
        /// 风控复制命令
        /// </summary>
        public RelayCommand<RuleRange> SecGlobalCopyCommand { get; set; }

        /// <summary>
        /// 风控全局删除命令
        /// </summary>
        public RelayCommand<RuleRange> SecGlobalDeleteCommand { get; set; }

        /// <summary>
        /// 风控全局禁用命令
        /// </summary>
        public RelayCommand<RuleRange> SecGlobalDisableCommand { get; set; }

        /// <summary>
        /// 风控全局启用命令
        /// </summary>
        public RelayCommand<RuleRange> SecGlobalEnableCommand { get; set; }

        /// <summary>
        /// 风控全局修改命令
        /// </summary>
        public RelayCommand<RuleRange> SecGlobalModifyCommand { get; set; }

        /// <summary>
        /// 全局风控绑定集合
        /// </summary>
        public DispatcherObservableCollection<RskRule> SecurityGlobalCollection
        {
            get { return securityGlobalCollection; }
            set { Set(() => SecurityGlobalCollection, ref securityGlobalCollection, value); }
        }

        /// <summary>
        /// 产品风控绑定集合
        /// </summary>
        public DispatcherObservableCollection<RskRule> SecurityProductCollection
        {
            get { return securityProductCollection; }
            set { Set(() => SecurityProductCollection, ref securityProductCollection, value); }
        }

        /// <summary>
        /// 全局选中风控
        /// </summary>
        public RskRule SelectedSecGlobalRisk
        {
            get { return selectedSecGlobalRisk; }
            set { Set(() => SelectedSecGlobalRisk, ref selectedSecGlobalRisk, value); }
        }

        /// <summary>
        /// 产品选中风控
        /// </summary>
        public RskRule SelectedSecProductRisk
        {
            get { return selectedSecProductRisk; }
            set { Set(() => SelectedSecProductRisk, ref selectedSecProductRisk, value); }
        }

        /// <summary>
        /// 规则类型-规则类型类映射
        /// </summary>
        public virtual Dictionary<string, Type> Types { get; }

        #endregion

        #region Methods

        public abstract void OnSingleRskRule(RskRule obj, DataOp? dataOp);

        /// <summary>
        /// 代码筛选客户列表
        /// </summary>
        /// <returns></returns>
        private IList DoCustomerCallBack(string filter, int pageNum, int pageSize)
        {
            // The filter must not be null; matching is case-insensitive because both sides are
            // upper-cased.
            var _filter = filter.ToUpper();
            // A customer matches on short or full name or on the FirstPY form of either, and a
            // filter for which IsEmpty holds keeps every customer. Paging is zero-based: pageNum 2
            // with pageSize 20 skips 40 matches and returns the 41st to 60th.
            return DataCoach.Instance.GetDataList<CsrCustomer>()
                .Where(i => _filter.IsEmpty() || i.ShortName.ToUpper().Contains(_filter) || Chinese2Spell.FirstPY(i.ShortName).ToUpper().Contains(_filter) || i.FullName.ToUpper().Contains(_filter) || Chinese2Spell.FirstPY(i.FullName).ToUpper().Contains(_filter))
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();
        }

        /// <summary>
        /// 刷新风控
        /// </summary>
        private void DoRefreshRskRule()
        {
            // The cached rules and symbol sets are dropped before the requests, so the replies
            // rebuild them through the subscribed handlers.
            DataCoach.Instance.ClearTable<RskRule>();
            DataCoach.Instance.ClearTable<RskSymbolSet>();
            // An administrator reloads data for all customers, a trade user only for its own
            // customer; for any other user type the caches are only cleared.
            if (LoginInfo.UserType == UserType.Admin)
            {
                HttpChannel.GetRskRule();
                HttpChannel.GetRskSymbolSet();
                HttpChannel.GetExSecurityCustomType();
                HttpChannel.GetRskCustomizeCondition();
            }
            else if (LoginInfo.UserType == UserType.Trade)
            {
                HttpChannel.GetRskRule(LoginInfo.CsrCustomer.CustomerID);
                HttpChannel.GetRskSymbolSet(LoginInfo.CsrCustomer.CustomerID);
                HttpChannel.GetExSecurityCustomType(LoginInfo.CsrCustomer.CustomerID);
                HttpChannel.GetFullSecurityCustomType("");
                HttpChannel.GetRskCustomizeCondition();
            }
        }

        /// <summary>
        /// 风控全局删除
        /// </summary>
        private void DoSecGlobaDelete(RuleRange ruleRange)
        {
            // Any range other than Grobal takes the product selection; the same choice appears in
            // browse, disable, enable and modify.
            if (ruleRange == RuleRange.Grobal)
            {
                rskRule = SelectedSecGlobalRisk;
            }
            else
            {
                rskRule = SelectedSecProductRisk;
            }
            // Approved rules cannot be deleted; the toast names the rule and nothing is sent.
            if (rskRule.PassCheck)
            {
                Toast.Show($"[{rskRule.RuleName}]已通过审核，无法删除");
                return;
            }
            if (MessageBoxEx.Show($"是否删除[{rskRule.RuleName}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                //如果是代码集合则需要删除SymbolSet下属关联表及代码
                if (rskRule.SymbolSets.Any(i => i.ValueType == RuleSetValueType.Symbols) && (rskRule.Stocks.Count > 0 || rskRule.StocksOther.Count > 0 || rskRule.Futures.Count > 0 || rskRule.FuturesOther.Count > 0 || rskRule.Options.Count > 0 || rskRule.OptionsOther.Count > 0))
                {
                    var rskSymbolSets = DataCoach.Instance.GetDataList<RskSymbolSet>().Where(i => i.RuleID == rskRule.RuleID).ToList();
                    HttpChannel.DeleteRskSymbolSet(rskSymbolSets, rskRule.RuleID);
                }
                //删除风控规则
                HttpChannel.DeleteRskRule(rskRule);
            }
        }

        /// <summary>
        /// 风控全局添加
        /// </summary>
        private void DoSecGlobalAdd(RuleRange ruleRange)
        {
            // The new rule is always stamped with this view's RuleType, whichever range is chosen.
            rskRule = new RskRule
            {
                RuleType = RuleType
            };
            // Adding is possible only if some cached category lists this RuleType in its Scope;
            // otherwise a toast names the rule type and nothing else happens.
            if (DataCoach.Instance.GetDataList<RskType>().Any(i => i.Scope.Contains(RuleType)))
            {
                // Closing the category picker without a choice returns null and ends the add.
                var rskType = WinSelectRskType.Show(RuleType);
                if (rskType == null) return;
                rskRule.RskType = rskType;
                rskRule.TypeCode = rskType.TypeCode;
                // The template defaults to the one with the lowest TemplateCode for the chosen
                // category, or null when the category has none.
                rskRule.RskTemplate = DataCoach.Instance.GetDataList<RskTemplate>().Where(i => i.TypeCode == rskType.TypeCode)?.OrderBy(j => j.TemplateCode).FirstOrDefault();
                if (ruleRange == RuleRange.Product)
                {
                    // Product scope takes both CsrProduct and CsrCustomerProduct; the can-execute
                    // check guarantees only CsrProduct, so CsrCustomerProduct must also have been
                    // set by then.
                    rskRule.CsrProduct = CsrProduct;
                    rskRule.ProductID = CsrProduct.ProductID;
                    rskRule.CsrCustomer = CsrCustomerProduct;
                    rskRule.CustomerID = CsrCustomerProduct.CustomerID;
                }
                else
                {
                    // A ProductID of -1 marks a global rule, as OnRskRule files it.
                    rskRule.ProductID = -1;
                    rskRule.CsrCustomer = CsrCustomerGlobal;
                    rskRule.CustomerID = CsrCustomerGlobal.CustomerID;
                }
                if (rskType != null)
                {
                    // The editor window class is found by the category's TypeCode, and its
                    // constructor must accept the rule and an RskRuleEditorType.
                    var type = Types[rskType.TypeCode];
                    if (type == null) return;
                    // The editor fills the new rule in place, and it is sent to the server only
                    // when the dialog returns true.
                    WindowBase win = (WindowBase)Activator.CreateInstance(type, new object[] { rskRule, RskRuleEditorType.Add });
                    win.ShowDialog();
                    if (win.DialogResult.GetValueOrDefault())
                    {
                        HttpChannel.AddRskRule(rskRule);
                    }
                }
            }
            else
            {
                Toast.Show($"无[{RuleType.GetDescription()}风控类别]可供选择");
                return;
            }
        }

        /// <summary>
        /// 风控全局浏览
        /// </summary>
        private void DoSecGlobalBrowse(RuleRange ruleRange)
        {
            // Browsing opens the editor in read-only mode on the selected rule; it does nothing
            // when the rule has no linked category.
            if (ruleRange == RuleRange.Grobal)
            {
                rskRule = SelectedSecGlobalRisk;
            }
            else
            {
                rskRule = SelectedSecProductRisk;
            }
            if (rskRule.RskType != null)
            {
                var type = Types[rskRule.RskType.TypeCode];
                if (type == null) return;
                WindowBase win = (WindowBase)Activator.CreateInstance(type, new object[] { rskRule, RskRuleEditorType.Browse });
                win.ShowDialog();
            }
        }

        /// <summary>
        /// 风控全局审核
        /// </summary>
        private void DoSecGlobalCheck(RuleRange ruleRange)
        {
            // Approval asks for no confirmation and writes the check time, the user and PassCheck
            // straight onto the selected rule object before uploading it.
            RskRule rule = new RskRule();
            switch (ruleRange)
            {
                case RuleRange.Grobal:
                    rule = SelectedSecGlobalRisk;
                    break;

                case RuleRange.Product:
                    rule = SelectedSecProductRisk;
                    break;
            }
            rule.CheckTime = DateTime.Now;
            rule.CheckUserID = LoginInfo.UserName;
            rule.PassCheck = true;
            HttpChannel.UploadRskRule(rule, "风控规则审核");
        }

        /// <summary>
        /// 风控全局复制
        /// </summary>
        private void DoSecGlobalCopy(RuleRange ruleRange)
        {
            if (ruleRange == RuleRange.Grobal)
            {
                // The deep clone is what the copy dialog edits, so cancelling leaves the source
                // rule untouched.
                rskRule = SelectedSecGlobalRisk.DeepCloneJson();
                if (WinCopyRule.Show(rskRule))
                {
                    // Once the dialog is confirmed, the copy's symbol lists and linked category,
                    // template, customer and product are assigned from the source rule.
                    rskRule.Stocks = SelectedSecGlobalRisk.Stocks;
                    rskRule.StocksOther = SelectedSecGlobalRisk.StocksOther;
                    rskRule.Futures = SelectedSecGlobalRisk.Futures;
                    rskRule.FuturesOther = SelectedSecGlobalRisk.FuturesOther;
                    rskRule.Options = SelectedSecGlobalRisk.Options;
                    rskRule.OptionsOther = SelectedSecGlobalRisk.OptionsOther;
                    rskRule.RskType = SelectedSecGlobalRisk.RskType;
                    rskRule.RskTemplate = SelectedSecGlobalRisk.RskTemplate;
                    rskRule.CsrCustomer = SelectedSecGlobalRisk.CsrCustomer;
                    rskRule.CsrProduct = SelectedSecGlobalRisk.CsrProduct;
                    // The approval fields are reset so the new rule starts unapproved, whatever
                    // the state of the source.
                    rskRule.PassCheck = false;
                    rskRule.CheckTime = DateTime.MinValue;
                    rskRule.CheckUserID = 0;
                    HttpChannel.AddRskRule(rskRule);
                }
            }
            else
            {
                // Same steps as the global branch, taken from the product selection.
                rskRule = SelectedSecProductRisk.DeepCloneJson();
                if (WinCopyRule.Show(rskRule))
                {
                    rskRule.Stocks = SelectedSecProductRisk.Stocks;
                    rskRule.StocksOther = SelectedSecProductRisk.StocksOther;
                    rskRule.Futures = SelectedSecProductRisk.Futures;
                    rskRule.FuturesOther = SelectedSecProductRisk.FuturesOther;
                    rskRule.Options = SelectedSecProductRisk.Options;
                    rskRule.OptionsOther = SelectedSecProductRisk.OptionsOther;
                    rskRule.RskType = SelectedSecProductRisk.RskType;
                    rskRule.RskTemplate = SelectedSecProductRisk.RskTemplate;
                    rskRule.CsrCustomer = SelectedSecProductRisk.CsrCustomer;
                    rskRule.CsrProduct = SelectedSecProductRisk.CsrProduct;
                    rskRule.PassCheck = false;
                    rskRule.CheckTime = DateTime.MinValue;
                    rskRule.CheckUserID = 0;
                    HttpChannel.AddRskRule(rskRule);
                }
            }
        }

        /// <summary>
        /// 风控全局禁用
        /// </summary>
        private void DoSecGlobalDisable(RuleRange ruleRange)
        {
            if (ruleRange == RuleRange.Grobal)
            {
                rskRule = SelectedSecGlobalRisk;
            }
            else
            {
                rskRule = SelectedSecProductRisk;
            }
            // The status is changed on the selected rule object itself, with no confirmation, then
            // uploaded.
            rskRule.Status = RuleStatus.NotValid;
            HttpChannel.UploadRskRule(rskRule);
        }

        /// <summary>
        /// 风控全局启用
        /// </summary>
        private void DoSecGlobalEnable(RuleRange ruleRange)
        {
            if (ruleRange == RuleRange.Grobal)
            {
                rskRule = SelectedSecGlobalRisk;
            }
            else
            {
                rskRule = SelectedSecProductRisk;
            }
            // Mirror of disable: the selected rule is marked Valid in place and uploaded.
            rskRule.Status = RuleStatus.Valid;
            HttpChannel.UploadRskRule(rskRule);
        }

        /// <summary>
        /// 风控全局修改
        /// </summary>
        private void DoSecGlobalModify(RuleRange ruleRange)
        {
            if (ruleRange == RuleRange.Grobal)
            {
                rskRule = SelectedSecGlobalRisk;
            }
            else
            {
                rskRule = SelectedSecProductRisk;
            }
            // A rule with no linked category cannot be edited, because its editor window is looked
            // up through the category's TypeCode.
            if (rskRule.RskType != null)
            {
                // An approved rule needs an extra confirmation, since saving the edit clears its
                // approval.
                if (rskRule.PassCheck)
                {
                    if (MessageBoxEx.Show($"[{rskRule.RuleID}({rskRule.RuleName})]已经通过审核，确认修改后将处于未审核状态，是否继续修改?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                    {
                        DoUploadRskRule();
                    }
                }
                else
                {
                    DoUploadRskRule();
                }
            }
        }

        /// <summary>
        /// 修改风控逻辑
        /// </summary>
        private void DoUploadRskRule()
        {
            // Relies on rskRule having been set by DoSecGlobalModify.
            var type = Types[rskRule.RskType.TypeCode];
            if (type == null) return;
            // The editor works on a deep clone, so cancelling or declining the second prompt
            // leaves the displayed rule unchanged.
            var ruleCopy = rskRule.DeepCloneJson();
            WindowBase win = (WindowBase)Activator.CreateInstance(type, new object[] { ruleCopy, RskRuleEditorType.Modify });
            win.ShowDialog();
            if (win.DialogResult.GetValueOrDefault())
            {
                if (MessageBoxEx.Show($"请联系系统管理员审核，否则影响风控规则检查，是否修改？", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    // Only the edited clone is uploaded, always with PassCheck cleared, so every
                    // saved change must be approved again.
                    ruleCopy.PassCheck = false;
                    HttpChannel.UploadRskRule(ruleCopy);
                }
            }
        }

        /// <summary>
        /// 初始化命令
        /// </summary>
        private void InitCommand()
        {
            // Command state is re-evaluated with the RuleRange passed from the view, so one
            // command serves both grids.
            SecGlobalAddCommand = new RelayCommand<RuleRange>(DoSecGlobalAdd, (oper) =>
            {
                // Add at product scope needs a product to attach the rule to, at global scope the
                // customer (an administrator picks one; a customer user has its own).
                if (oper == RuleRange.Product) return CsrProduct != null;
                return CsrCustomerGlobal != null;
            });
            // Modify, delete, copy, browse, enable, disable and check share one rule: the
            // selection of the matching range must be non-null, and any other RuleRange value is
            // allowed.
            SecGlobalModifyCommand = new RelayCommand<RuleRange>(DoSecGlobalModify, (oper) =>
            {
                switch (oper)
                {
                    case RuleRange.Grobal:
                        return SelectedSecGlobalRisk != null;

                    case RuleRange.Product:
                        return SelectedSecProductRisk != null;

                    default:
                        return true;
                }
            });
            SecGlobalDeleteCommand = new RelayCommand<RuleRange>(DoSecGlobaDelete, (oper) =>
            {
                switch (oper)
                {
                    case RuleRange.Grobal:
                        return SelectedSecGlobalRisk != null;

                    case RuleRange.Product:
                        return SelectedSecProductRisk != null;

                    default:
                        return true;
                }
            });
            SecGlobalCopyCommand = new RelayCommand<RuleRange>(DoSecGlobalCopy, (oper) =>
            {
                switch (oper)
                {
                    case RuleRange.Grobal:
                        return SelectedSecGlobalRisk != null;

                    case RuleRange.Product:
                        return SelectedSecProductRisk != null;

                    default:
                        return true;
                }
            });
            SecGlobalBrowseCommand = new RelayCommand<RuleRange>(DoSecGlobalBrowse, (oper) =>
            {
                switch (oper)
                {
                    case RuleRange.Grobal:
                        return SelectedSecGlobalRisk != null;
                    case RuleRange.Product:
                        return SelectedSecProductRisk != null;
                    default:
                        return true;
                }
            });
            SecGlobalEnableCommand = new RelayCommand<RuleRange>(DoSecGlobalEnable, (oper) =>
            {
                switch (oper)
                {
                    case RuleRange.Grobal:
                        return SelectedSecGlobalRisk != null;
                    case RuleRange.Product:
                        return SelectedSecProductRisk != null;
                    default:
                        return true;
                }
            });
            SecGlobalDisableCommand = new RelayCommand<RuleRange>(DoSecGlobalDisable, (oper) =>
            {
                switch (oper)
                {
                    case RuleRange.Grobal:
                        return SelectedSecGlobalRisk != null;
                    case RuleRange.Product:
                        return SelectedSecProductRisk != null;
                    default:
                        return true;
                }
            });
            SecGlobalCheckCommand = new RelayCommand<RuleRange>(DoSecGlobalCheck, (oper) =>
            {
                switch (oper)
                {
                    case RuleRange.Grobal:
                        return SelectedSecGlobalRisk != null;
                    case RuleRange.Product:
                        return SelectedSecProductRisk != null;
                    default:
                        return true;
                }
            });
            // Refresh has no can-execute check and is always enabled.
            RefreshRskRuleCommand = new RelayCommand(DoRefreshRskRule);
            // Supplies the customer picker with filtered pages of customers.
            CustomerCallBack = new CallBackCommand(DoCustomerCallBack);
        }

        /// <summary>
        /// 初始化属性
        /// </summary>
        private void InitProperty()
        {
            //客户登录则绑定到全局规则和产品规则
            if (LoginInfo.UserType == UserType.Trade)
            {
                // Both setters run here while AllSecGlobalList and CsrProductList are still the
                // empty initial lists, so the product list is built again below once the products
                // are loaded.
                CsrCustomerGlobal = CsrCustomerProduct = LoginInfo.CsrCustomer;
            }
            // Accounts and products are read once here; later rule pushes link products only from
            // this list.
            CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>();
            CsrProductList = DataCoach.Instance.GetDataList<CsrProduct>();
            if (CsrCustomerProduct != null)
            {
                CsrProductBindList = CsrProductList.Where(i => i.CustomerID == CsrCustomerProduct.CustomerID).OrderBy(i => i.ProductID).ToDispatcherObservableCollection();
            }
            // The symbol sets are taken here and again by OnRskSymbolSet on each RskSymbolSet
            // update; OnRskRule resolves symbols from the latest of them.
            PreRskSymbolSets = DataCoach.Instance.GetData<RskSymbolSet>().ToList();
            // Rule and symbol-set pushes both end in OnRskRule, which keeps the bound collections
            // in step with the cache.
            DataCoach.Instance.SubEvent<RskRule>(OnRskRule);
            DataCoach.Instance.SubSingleEvent<RskRule>(OnSingleRskRule, false);
            DataCoach.Instance.SubEvent<RskSymbolSet>(OnRskSymbolSet);
        }

        /// <summary>
        /// 风控规则的变化
        /// </summary>
        private void OnRskRule(List<RskRule> obj)
        {
            // A null push is ignored.
            if (obj != null)
            {
                //创建RskRule对象的品种集合
                foreach (var rskrule in obj)
                {
                    // The symbol lists are made new and filled from the current symbol sets, so a
                    // rule that is resolved again holds each symbol once.
                    rskrule.Stocks = new List<EX_Stock>();
                    rskrule.StocksOther = new List<EX_Stock>();
                    rskrule.Futures = new List<EX_FutureCommon>();
                    rskrule.FuturesOther = new List<EX_FutureCommon>();
                    rskrule.Options = new List<EX_Option>();
                    rskrule.OptionsOther = new List<EX_Option>();
                    // Only Symbols-valued sets are resolved, and only for Security, Option and
                    // Future rules; rules of any other type keep empty symbol lists.
                    foreach (var item in rskrule.SymbolSets)
                    {
                        if (item.ValueType == RuleSetValueType.Symbols)
                        {
                            if (rskrule.RuleType == RuleType.Security)
                            {
                                // Symbol rows are matched on both RuleID and the set's SetType.
                                var symbolSets = PreRskSymbolSets.Where(i => i.RuleID == rskrule.RuleID && i.SetType == item.SetType);
                                if (!symbolSets.IsNullOrEmpty())
                                {
                                    foreach (var symbolSet in symbolSets)
                                    {
                                        // White-set symbols go to the Other list and every other
                                        // set type to the main list; a Security rule with a White
                                        // set of two codes gets two entries in StocksOther and
                                        // none in Stocks.
                                        if (symbolSet.SetType == RuleSetType.White)
                                        {
                                            rskrule.StocksOther.Add(DataCoach.Instance.GetStock(symbolSet.MdSymbol));
                                        }
                                        else
                                        {
                                            rskrule.Stocks.Add(DataCoach.Instance.GetStock(symbolSet.MdSymbol));
                                        }
                                    }
                                }
                            }
                            else if (rskrule.RuleType == RuleType.Option)
                            {
                                var symbolSets = PreRskSymbolSets.Where(i => i.RuleID == rskrule.RuleID && i.SetType == item.SetType);
                                if (!symbolSets.IsNullOrEmpty())
                                {
                                    foreach (var symbolSet in symbolSets)
                                    {
                                        if (symbolSet.SetType == RuleSetType.White)
                                        {
                                            rskrule.OptionsOther.Add(DataCoach.Instance.GetOption(symbolSet.MdSymbol));
                                        }
                                        else
                                        {
                                            rskrule.Options.Add(DataCoach.Instance.GetOption(symbolSet.MdSymbol));
                                        }
                                    }
                                }
                            }
                            else if (rskrule.RuleType == RuleType.Future)
                            {
                                var symbolSets = PreRskSymbolSets.Where(i => i.RuleID == rskrule.RuleID && i.SetType == item.SetType);
                                if (!symbolSets.IsNullOrEmpty())
                                {
                                    foreach (var symbolSet in symbolSets)
                                    {
                                        if (symbolSet.SetType == RuleSetType.White)
                                        {
                                            rskrule.FuturesOther.Add(DataCoach.Instance.GetFutureCommon(symbolSet.MdSymbol));
                                        }
                                        else
                                        {
                                            rskrule.Futures.Add(DataCoach.Instance.GetFutureCommon(symbolSet.MdSymbol));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Symbol resolution runs on the calling thread, while linking and the list updates
                // below are posted to the UI thread.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // Categories and templates are read again on each push, so ones made after the
                    // screen first opened are found too.
                    RskTypeList = DataCoach.Instance.GetDataList<RskType>();
                    RskTemplateList = DataCoach.Instance.GetDataList<RskTemplate>();
                    //关联风控类别、客户、产品及模板的引用
                    foreach (var item in obj)
                    {
                        // Each reference is looked up again on each push and becomes null when
                        // nothing matches; for example, a rule whose TypeCode matches no category
                        // cannot be browsed or modified.
                        item.RskType = RskTypeList.FirstOrDefault(i => i.TypeCode == item.TypeCode);
                        item.CsrCustomer = DataCoach.Instance.GetData<CsrCustomer>().FirstOrDefault(i => i.CustomerID == item.CustomerID);
                        item.CsrProduct = CsrProductList.FirstOrDefault(i => i.ProductID == item.ProductID);
                        item.RskTemplate = RskTemplateList.FirstOrDefault(i => i.TemplateCode == item.TemplateCode);
                    }
                    //AllSecGlobalList载入全局规则
                    AllSecGlobalList.Clear();
                    AllSecGlobalList.AddRange(
                        obj.Where(i => i.RuleType == RuleType && i.ProductID == -1)
                        .OrderBy(i => i.RuleID)
                    );
                    //如果规则与CsrCustomerGlobal客户相等则载入SecurityGlobalCollection
                    if (CsrCustomerGlobal != null)
                    {
                        // After each push the first rule is selected, replacing any earlier
                        // choice; when the customer has no rules the previous selection is kept.
                        SecurityGlobalCollection = AllSecGlobalList.Where(i => i.CustomerID == CsrCustomerGlobal.CustomerID).OrderBy(i => i.RuleID)
                        .ToDispatcherObservableCollection();
                        //全局绑定不为空则选中第一行
                        if (!SecurityGlobalCollection.IsEmpty())
                        {
                            SelectedSecGlobalRisk = SecurityGlobalCollection.First();
                        }
                    }
                    //AllSecProductList载入产品规则
                    AllSecProductList.Clear();
                    AllSecProductList.AddRange(
                        obj.Where(i => i.RuleType == RuleType && i.ProductID != -1)
                        .OrderBy(i => i.RuleID)
                    );
                    // Product rules are refreshed only when a product is selected, and keep
                    // AllSecProductList's RuleID order.
                    if (CsrProduct != null)
                    {
                        //如果规则与CsrProduct产品相等则载入SecurityProductCollection
                        SecurityProductCollection = AllSecProductList.Where(i => i.ProductID == CsrProduct.ProductID)
                        .ToDispatcherObservableCollection();
                        //产品绑定不为空则选中第一行
                        if (!SecurityProductCollection.IsEmpty())
                        {
                            SelectedSecProductRisk = SecurityProductCollection.First();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 代码集合的变化
        /// </summary>
        private void OnRskSymbolSet(List<RskSymbolSet> obj)
        {
            // The symbol-set list is replaced as a whole on the UI thread. The cached rules are
            // resolved again against the new sets, which may arrive after the rules.
            PreRskSymbolSets = obj;
            // Every cached rule is resolved again against the new sets, so symbol lists are right
            // whether the rules or the sets arrive first.
            OnRskRule(DataCoach.Instance.GetDataList<RskRule>());
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // RskSymbolSetList is refilled as the same instance, on the UI thread.
                RskSymbolSetList.Clear();
                RskSymbolSetList.AddRange(obj);
            });
        }

        #endregion
    }
}
