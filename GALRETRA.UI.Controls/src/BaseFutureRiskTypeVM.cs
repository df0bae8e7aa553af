/*
 * Backs a dialog that adds, modifies or browses a futures risk rule. It loads lookup lists from
 * the DataCoach cache into selectable items, ticks the items the RskRule already holds, and on
 * save writes the ticks back into the RskRule. The constructor fixes the order: association
 * entries, event subscriptions, InitProperty to build the lists, InitModelToView to tick them,
 * then the commands. When a rule already has a RuleID, symbol additions go to the server through
 * HttpChannel, and pushed RskSymbolSet events update the rule's future lists; a rule with a RuleID
 * of 0 is edited locally. Derived classes supply RuleSetType and CheckData, and DoSave runs
 * CheckData before ViewToModel.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Derived view models provide RuleSetType and CheckData. DoSave treats an empty string from
    /// CheckData as permission to save and shows any other text as a toast.
    /// </summary>
    public abstract class BaseFutureRiskTypeVM : BaseViewModel
    {
        /// <summary>
        /// Backing field of SelectedRuleSetValueType. SetSymbolSets and OnSelectedRuleSetValueType
        /// write it directly, which changes the value without the setter's queued confirmation
        /// step.
        /// </summary>
        protected RuleSetValueType ruleSetValueType;

        /// <summary>
        /// Future picked for adding to the Normal or Black list. AddSymbolCommand cannot execute
        /// while it is null, and OnSymBolSet appends it when an ADD push arrives.
        /// </summary>
        private EX_FutureCommon future;
        /// <summary>
        /// Counterpart of future for the White list, which is stored in RskRule.FuturesOther.
        /// </summary>
        private EX_FutureCommon futureOther;
        private bool isAccount;
        private bool isComboBoxEnabled;
        private bool isModifyType;
        private bool isNotStandType;
        /// <summary>
        /// Value held before the latest SelectedRuleSetValueType set. OnSelectedRuleSetValueType
        /// compares against it and restores it when the user cancels the switch.
        /// </summary>
        private RuleSetValueType lastRuleSetValueType;
        private RiskHedgeFlag riskHedgeFlag;
        private List<RiskHedgeFlag> riskHedgeFlags;
        private RskRule rskRule;
        private RuleDomainType ruleDomainType;
        private RuleThreshold ruleThreshold;
        /// <summary>
        /// Row selected in the Normal/Black future list. DeleteSymbolCommand needs it to be
        /// non-null.
        /// </summary>
        private EX_FutureCommon selectedFuture;
        private EX_FutureCommon selectedFutureOther;
        private JointMutexRskRule selectedJointMutexRskRule;
        private string title;
        private RuleCalType ruleCalType;
        private List<SelectorItem<RuleActionRange>> actionRangeList = new List<SelectorItem<RuleActionRange>>();
        private DispatcherObservableCollection<SelectorItem<CsrProduct>> csrProductList = new DispatcherObservableCollection<SelectorItem<CsrProduct>>();
        /// <summary>
        /// Starts true, matching a product domain, until RuleDomainType is set during
        /// InitModelToView.
        /// </summary>
        private bool isProduct = true;
        /// <summary>
        /// Starts in category mode. SetSymbolSets and OnSelectedRuleSetValueType switch it, always
        /// together with isNotStandType.
        /// </summary>
        private bool isStandType = true;
        private DispatcherObservableCollection<RuleThreshold> ruleThresholdList = new DispatcherObservableCollection<RuleThreshold>();
        private DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>> symbolControlTypeList = new DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>>();

        /// <summary>
        /// RskRule must be assigned first because every init step reads it. InitProperty must then
        /// build the template and selector lists before InitModelToView looks up the template and
        /// ticks items in those lists.
        /// </summary>
        public BaseFutureRiskTypeVM(
          RskRule rskRule,
          WindowBase windowBase,
          RskRuleEditorType rskRuleEditorType)
        {
            // SeeDetail counts as a modify-type view for display, but only Add sets IsAddRule.
            // Combo boxes are enabled only in that case.
            this.IsModifyType = rskRuleEditorType == RskRuleEditorType.Modify || rskRuleEditorType == RskRuleEditorType.Browse;
            this.IsAddRule = rskRuleEditorType == RskRuleEditorType.Add;
            this.IsComboBoxEnabled = this.IsAddRule;
            this.RskRule = rskRule;
            // Runs before the lists are built, so JointMutexRskRuleList already holds entries for
            // the stored MutexRule and UnionRule ids when the view binds.
            this.InitRuleAssociation();
            // Pushed symbol-set changes feed OnSymBolSet. WindowBase_Closed removes this
            // subscription again.
            DataCoach.Instance.SubSingleEvent<RskSymbolSet>(new Action<RskSymbolSet, DataOp?>(this.OnSymBolSet), false);
            // Only admins request the full custom-type list. The reply reaches
            // OnFullSecurityCustomType, possibly after InitProperty has run, and that handler
            // merges the late data into the already built lists.
            if (LoginInfo.UserType == UserType.Admin)
            {
                DataCoach.Instance.SubEvent<FullSecurityCustomType>(new Action<List<FullSecurityCustomType>>(this.OnFullSecurityCustomType));
                HttpChannel.GetFullSecurityCustomType("");
            }
            this.InitProperty();
            this.InitModelToView();
            this.InitCommand();
            // Closing the window is the point where the symbol-set subscription is dropped.
            windowBase.Closed += new EventHandler(this.WindowBase_Closed);
            // Offers every RiskHedgeFlag value for selection.
            this.RiskHedgeFlags = LinqExtend.Enums<RiskHedgeFlag>(this).ToList<RiskHedgeFlag>();
        }

        public List<SelectorItem<RuleActionRange>> ActionRangeList
        {
            get => this.actionRangeList;
            set => this.Set<List<SelectorItem<RuleActionRange>>>(() => this.ActionRangeList, ref this.actionRangeList, value);
        }

        /// <summary>
        /// Distinct cached symbol sets of all rules. InitProperty filters it into RskSymbolSetList
        /// for this rule's RuleID.
        /// </summary>
        public List<RskSymbolSet> AllRskSymbolSetList { get; set; } = new List<RskSymbolSet>();

        /// <summary>
        /// A separate deep copy of CommonSecurityTypeList, so its ticks are independent.
        /// OnFullSecurityCustomType ticks its custom items from the rule's White set.
        /// </summary>
        public List<SelectorItem<CommonSecurityType>> CommonSecurityTypeBlackList { get; set; } = new List<SelectorItem<CommonSecurityType>>();

        public List<SelectorItem<CommonSecurityType>> CommonSecurityTypeList { get; set; } = new List<SelectorItem<CommonSecurityType>>();

        /// <summary>
        /// ViewToModel takes the Content of the first ticked item, so one item must be ticked
        /// before saving.
        /// </summary>
        public List<SelectorItem<RuleControlType>> ControlTypeList { get; set; } = new List<SelectorItem<RuleControlType>>();

        public List<SelectorItem<CsrAccount>> CsrAccountList { get; set; } = new List<SelectorItem<CsrAccount>>();

        public List<CsrCustomer> CsrCustomerList { get; set; } = new List<CsrCustomer>();

        public List<CsrUser> CsrUserList { get; set; } = new List<CsrUser>();

        public List<EX_FutureCommon> ExFutureList { get; set; } = new List<EX_FutureCommon>();

        public List<EX_FutureType> ExFutureTypeList { get; set; } = new List<EX_FutureType>();

        public List<EX_SecurityCustomType> ExSecurityCustomTypeList { get; set; } = new List<EX_SecurityCustomType>();

        /// <summary>
        /// Filled only by OnFullSecurityCustomType. Non-Trade users read their custom types from
        /// it.
        /// </summary>
        public List<EX_SecurityCustomType> FullSecurityCustomTypeList { get; set; } = new List<EX_SecurityCustomType>();

        public List<RskSymbolSet> RskSymbolSetList { get; set; } = new List<RskSymbolSet>();

        /// <summary>
        /// Holds only templates whose TypeCode equals the rule's TypeCode, sorted by TemplateCode.
        /// InitModelToView resolves the rule's TemplateCode against it.
        /// </summary>
        public List<RskTemplate> RskTemplateList { get; set; } = new List<RskTemplate>();

        /// <summary>
        /// Filled by SetRuleDomainTypeList: all domain types when the rule has no product, only
        /// Account otherwise.
        /// </summary>
        public List<RuleDomainType> RuleDomainTypeList { get; set; } = new List<RuleDomainType>();

        public List<RuleSetValueType> RuleSetValueTypeList { get; set; } = new List<RuleSetValueType>();

        public RuleCalType RuleCalType
        {
            get => this.ruleCalType;
            set => this.Set<RuleCalType>(() => this.RuleCalType, ref this.ruleCalType, value);
        }

        public RelayCommand<JointMutexType> AddJointMutexRuleCommand { get; set; }

        public RelayCommand<RuleSetType> AddSymbolCommand { get; set; }

        public RelayCommand AddThresholdCommand { get; set; }

        public RelayCommand<Window> CancelCommand { get; set; }

        public DispatcherObservableCollection<SelectorItem<CsrProduct>> CsrProductList
        {
            get => this.csrProductList;
            set => this.Set<DispatcherObservableCollection<SelectorItem<CsrProduct>>>(() => this.CsrProductList, ref this.csrProductList, value);
        }

        public RelayCommand DeleteJointMutualCommand { get; set; }

        public RelayCommand<RuleSetType> DeleteSymbolCommand { get; set; }

        public RelayCommand DeleteThresholdCommand { get; set; }

        public EX_FutureCommon Future
        {
            get => this.future;
            set => this.Set<EX_FutureCommon>(() => this.Future, ref this.future, value);
        }

        public CallBackCommand FutureCallBack { get; set; }

        public EX_FutureCommon FutureOther
        {
            get => this.futureOther;
            set => this.Set<EX_FutureCommon>(() => this.FutureOther, ref this.futureOther, value);
        }

        public bool IsAccount
        {
            get => this.isAccount;
            set => this.Set<bool>(() => this.IsAccount, ref this.isAccount, value);
        }

        /// <summary>
        /// Plain property without change notification, set once in the constructor.
        /// OnSelectedRuleSetValueType uses it to skip server-side deletes for a rule that is still
        /// being added.
        /// </summary>
        public bool IsAddRule { get; set; }

        public bool IsComboBoxEnabled
        {
            get => this.isComboBoxEnabled;
            set => this.Set<bool>(() => this.IsComboBoxEnabled, ref this.isComboBoxEnabled, value);
        }

        public bool IsModifyType
        {
            get => this.isModifyType;
            set => this.Set<bool>(() => this.IsModifyType, ref this.isModifyType, value);
        }

        public bool IsNotStandType
        {
            get => this.isNotStandType;
            set => this.Set<bool>(() => this.IsNotStandType, ref this.isNotStandType, value);
        }

        public bool IsProduct
        {
            get => this.isProduct;
            set => this.Set<bool>(() => this.IsProduct, ref this.isProduct, value);
        }

        public bool IsStandType
        {
            get => this.isStandType;
            set => this.Set<bool>(() => this.IsStandType, ref this.isStandType, value);
        }

        public RelayCommand ModifyThresholdCommand { get; set; }

        public RiskHedgeFlag RiskHedgeFlag
        {
            get => this.riskHedgeFlag;
            set => this.Set<RiskHedgeFlag>(() => this.RiskHedgeFlag, ref this.riskHedgeFlag, value);
        }

        public List<RiskHedgeFlag> RiskHedgeFlags
        {
            get => this.riskHedgeFlags;
            set => this.Set<List<RiskHedgeFlag>>(() => this.RiskHedgeFlags, ref this.riskHedgeFlags, value);
        }

        /// <summary>
        /// Reacting to the rule's own PropertyChanged lets a template change re-tick the symbol
        /// control types through OnRskRulePropertyChanged.
        /// </summary>
        public RskRule RskRule
        {
            get => this.rskRule;
            set
            {
                // Detaches from the previous rule so it no longer drives this view model.
                if (this.rskRule != null)
                    this.rskRule.PropertyChanged -= new PropertyChangedEventHandler(this.RskRule_PropertyChanged);
                this.Set<RskRule>(() => this.RskRule, ref this.rskRule, value);
                if (value == null)
                    return;
                // Removing before adding keeps a single subscription when the same rule object is
                // assigned again.
                value.PropertyChanged -= new PropertyChangedEventHandler(this.RskRule_PropertyChanged);
                value.PropertyChanged += new PropertyChangedEventHandler(this.RskRule_PropertyChanged);
            }
        }

        /// <summary>
        /// Keeps IsProduct and IsAccount in step with the domain. Any value other than Product or
        /// Account clears both, and ViewToModel then writes a RuleControlDomain with no type set.
        /// </summary>
        public RuleDomainType RuleDomainType
        {
            get => this.ruleDomainType;
            set
            {
                this.Set<RuleDomainType>(() => this.RuleDomainType, ref this.ruleDomainType, value);
                this.IsProduct = value == RuleDomainType.Product;
                this.IsAccount = value == RuleDomainType.Account;
            }
        }

        public RuleThreshold RuleThreshold
        {
            get => this.ruleThreshold;
            set => this.Set<RuleThreshold>(() => this.RuleThreshold, ref this.ruleThreshold, value);
        }

        public DispatcherObservableCollection<RuleThreshold> RuleThresholdList
        {
            get => this.ruleThresholdList;
            set => this.Set<DispatcherObservableCollection<RuleThreshold>>(() => this.RuleThresholdList, ref this.ruleThresholdList, value);
        }

        public RelayCommand<Window> SaveCommand { get; set; }

        public EX_FutureCommon SelectedFuture
        {
            get => this.selectedFuture;
            set => this.Set<EX_FutureCommon>(() => this.SelectedFuture, ref this.selectedFuture, value);
        }

        public EX_FutureCommon SelectedFutureOther
        {
            get => this.selectedFutureOther;
            set => this.Set<EX_FutureCommon>(() => this.SelectedFutureOther, ref this.selectedFutureOther, value);
        }

        public JointMutexRskRule SelectedJointMutexRskRule
        {
            get => this.selectedJointMutexRskRule;
            set => this.Set<JointMutexRskRule>(() => this.SelectedJointMutexRskRule, ref this.selectedJointMutexRskRule, value);
        }

        /// <summary>
        /// Changing the value may need the user's confirmation. The setter records the old value
        /// and queues the check rather than running it inline.
        /// </summary>
        public RuleSetValueType SelectedRuleSetValueType
        {
            get => this.ruleSetValueType;
            set
            {
                // Saved before Set overwrites the field, so a cancelled switch can go back to it.
                this.lastRuleSetValueType = this.ruleSetValueType;
                this.Set<RuleSetValueType>(() => this.SelectedRuleSetValueType, ref this.ruleSetValueType, value);
                // Queued on the UI dispatcher so the binding finishes its update before a message
                // box may open and the value may be reverted.
                DispatcherHelper.UIDispatcher.BeginInvoke((Delegate)new Action(() => this.OnSelectedRuleSetValueType()), new object[0]);
            }
        }

        public DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>> SymbolControlTypeList
        {
            get => this.symbolControlTypeList;
            set => this.Set<DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>>>(() => this.SymbolControlTypeList, ref this.symbolControlTypeList, value);
        }

        public string Title
        {
            get => this.title;
            set => this.Set<string>(() => this.Title, ref this.title, value);
        }

        public abstract RuleSetType RuleSetType { get; }

        public abstract string CheckData(RskRule rskRule);

        /// <summary>
        /// Copies the rule's stored values into the selector lists that InitProperty built:
        /// template, domain, thresholds, symbol sets, action ranges and control types.
        /// </summary>
        public virtual void InitModelToView()
        {
            // An empty TypeCode or TemplateCode gives null. Otherwise the result is the first
            // match from the cache, or from RskTemplateList for the template.
            this.RskRule.RskType = this.RskRule.TypeCode.IsEmpty<char>() ? null : DataCoach.Instance.GetDataList<RskType>().FirstOrDefault<RskType>(i => i.TypeCode == this.RskRule.TypeCode);
            this.RskRule.RskTemplate = this.RskRule.TemplateCode.IsEmpty<char>() ? null : this.RskTemplateList.FirstOrDefault<RskTemplate>(i => i.TemplateCode == this.RskRule.TemplateCode);
            RuleControlDomain controlDomain = this.RskRule.ControlDomain;
            // Any domain type other than Product is treated as Account.
            if (controlDomain.DomainType == RuleDomainType.Product)
            {
                this.RuleDomainType = RuleDomainType.Product;
                foreach (int productId in controlDomain.DomainValues)
                {
                    int id = productId;
                    // Product ids not present in CsrProductList tick nothing. That is every id
                    // when the rule has a product, because the list is then empty.
                    SelectorItem<CsrProduct> selectorItem = this.CsrProductList.FirstOrDefault<SelectorItem<CsrProduct>>(i => id == i.Content.ProductID);
                    if (selectorItem != null)
                        selectorItem.IsSelected = true;
                }
            }
            else
            {
                this.RuleDomainType = RuleDomainType.Account;
                foreach (int accountId in controlDomain.DomainValues)
                {
                    int id = accountId;
                    // Account ids that have no selector item, for example accounts of another
                    // product, are skipped.
                    if (this.CsrAccountList.Any<SelectorItem<CsrAccount>>(i => id == i.Content.AccountID))
                        this.CsrAccountList.FirstOrDefault<SelectorItem<CsrAccount>>(i => id == i.Content.AccountID).IsSelected = true;
                }
            }
            // The list is a new collection, so adding or removing thresholds stays in the view
            // until ViewToModel copies the list back into ThresholdSet.
            this.RuleThresholdList = this.RskRule.ThresholdSet.ToDispatcherObservableCollection<RuleThreshold>();
            this.SetSymbolSets();
            foreach (RuleActionRange ruleActionRange in this.RskRule.ActionRange)
            {
                RuleActionRange item = ruleActionRange;
                // Each stored action range ticks the selector item with the same enum value.
                this.ActionRangeList.FirstOrDefault<SelectorItem<RuleActionRange>>(i => i.Content == item).IsSelected = true;
            }
            // The rule's stored SymbolControlType is ticked only when the template's CalType
            // ticked nothing in InitProperty.
            if (this.SymbolControlTypeList.All<SelectorEnableItem<RuleSymbolControlType>>(x => !x.IsSelected))
            {
                this.SymbolControlTypeList.FirstOrDefault<SelectorEnableItem<RuleSymbolControlType>>(i => i.Content == this.RskRule.SymbolControlType).IsSelected = true;
            }
            // Ticks the stored control type. ViewToModel later reads back the first ticked item.
            this.ControlTypeList.FirstOrDefault<SelectorItem<RuleControlType>>(i => i.Content == this.RskRule.ControlType).IsSelected = true;
        }

        /// <summary>
        /// Fills every lookup and selector list from the DataCoach cache, narrowed to the rule's
        /// customer and, when the rule has one, its product.
        /// </summary>
        public virtual void InitProperty()
        {
            // Distinct drops repeated symbol-set entries. RskSymbolSetList then keeps only those
            // of this rule, which SetSymbolSets reads.
            this.AllRskSymbolSetList = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct<RskSymbolSet>().ToList<RskSymbolSet>();
            if (this.AllRskSymbolSetList != null)
                this.RskSymbolSetList = this.AllRskSymbolSetList.Where<RskSymbolSet>(i => i.RuleID == this.RskRule.RuleID).ToList<RskSymbolSet>();
            this.CsrCustomerList = DataCoach.Instance.GetDataList<CsrCustomer>();
            this.CsrUserList = DataCoach.Instance.GetDataList<CsrUser>();
            this.ExFutureList = DataCoach.Instance.GetDataList<EX_FutureCommon>();
            this.SetRuleDomainTypeList();
            // The four branches cross Trade against other users with ProductID -1 against a set
            // product. With -1, the customer's products that hold a future account are listed
            // along with all the customer's future accounts. With a set product, the product list
            // is empty and only that product's future accounts are listed.
            if (LoginInfo.UserType == UserType.Trade && this.RskRule.ProductID == -1)
            {
                this.CsrProductList = this.GetProductContainsFutureTradeUnit(this.RskRule.CustomerID).Select<CsrProduct, SelectorItem<CsrProduct>>(i =>
               {
                   SelectorItem<CsrProduct> selectorItem = new SelectorItem<CsrProduct>();
                   selectorItem.Content = i;
                   selectorItem.IsSelected = false;
                   return selectorItem;
               }).ToDispatcherObservableCollection<SelectorItem<CsrProduct>>();
                this.CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().Where<CsrAccount>(i => i.AccountType == AccountType.Future && i.CustomerID == this.RskRule.CustomerID).Select<CsrAccount, SelectorItem<CsrAccount>>(i =>
               {
                   SelectorItem<CsrAccount> selectorItem = new SelectorItem<CsrAccount>();
                   selectorItem.Content = i;
                   selectorItem.IsSelected = false;
                   return selectorItem;
               }).ToList<SelectorItem<CsrAccount>>();
                // Trade users take the customer's FUTURE-scope custom types straight from the
                // cache.
                this.ExSecurityCustomTypeList = DataCoach.Instance.GetDataList<EX_SecurityCustomType>().Where<EX_SecurityCustomType>(i => i.Scope == RiskScope.FUTURE && i.CustomerID == this.RskRule.CustomerID).ToList<EX_SecurityCustomType>();
            }
            else if (LoginInfo.UserType == UserType.Trade && this.RskRule.ProductID != -1)
            {
                this.CsrProductList = new DispatcherObservableCollection<SelectorItem<CsrProduct>>();
                this.CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().Where<CsrAccount>(i => i.AccountType == AccountType.Future && i.CustomerID == this.RskRule.CustomerID && i.ProductID == this.RskRule.ProductID).Select<CsrAccount, SelectorItem<CsrAccount>>(i =>
               {
                   SelectorItem<CsrAccount> selectorItem = new SelectorItem<CsrAccount>();
                   selectorItem.Content = i;
                   selectorItem.IsSelected = false;
                   return selectorItem;
               }).ToList<SelectorItem<CsrAccount>>();
                this.ExSecurityCustomTypeList = DataCoach.Instance.GetDataList<EX_SecurityCustomType>().Where<EX_SecurityCustomType>(i => i.Scope == RiskScope.FUTURE && i.CustomerID == this.RskRule.CustomerID).ToList<EX_SecurityCustomType>();
            }
            else if (LoginInfo.UserType != UserType.Trade && this.RskRule.ProductID == -1)
            {
                this.CsrProductList = this.GetProductContainsFutureTradeUnit(this.RskRule.CustomerID).Select<CsrProduct, SelectorItem<CsrProduct>>(i =>
               {
                   SelectorItem<CsrProduct> selectorItem = new SelectorItem<CsrProduct>();
                   selectorItem.Content = i;
                   selectorItem.IsSelected = false;
                   return selectorItem;
               }).ToDispatcherObservableCollection<SelectorItem<CsrProduct>>();
                this.CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().Where<CsrAccount>(i => i.AccountType == AccountType.Future && i.CustomerID == this.RskRule.CustomerID).Select<CsrAccount, SelectorItem<CsrAccount>>(i =>
               {
                   SelectorItem<CsrAccount> selectorItem = new SelectorItem<CsrAccount>();
                   selectorItem.Content = i;
                   selectorItem.IsSelected = false;
                   return selectorItem;
               }).ToList<SelectorItem<CsrAccount>>();
                // Non-customer users take custom types from FullSecurityCustomTypeList. It is
                // filled only by the manager callback; one that arrives after this line runs adds
                // the custom types to the selector lists itself.
                this.ExSecurityCustomTypeList = this.FullSecurityCustomTypeList.Where<EX_SecurityCustomType>(i => i.Scope == RiskScope.FUTURE && i.CustomerID == this.RskRule.CustomerID).ToList<EX_SecurityCustomType>();
            }
            else if (LoginInfo.UserType != UserType.Trade && this.RskRule.ProductID != -1)
            {
                // With a fixed product no product can be chosen, which matches
                // SetRuleDomainTypeList offering only Account.
                this.CsrProductList = new DispatcherObservableCollection<SelectorItem<CsrProduct>>();
                this.CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().Where<CsrAccount>(i => i.AccountType == AccountType.Future && i.CustomerID == this.RskRule.CustomerID && i.ProductID == this.RskRule.ProductID).Select<CsrAccount, SelectorItem<CsrAccount>>(i =>
               {
                   SelectorItem<CsrAccount> selectorItem = new SelectorItem<CsrAccount>();
                   selectorItem.Content = i;
                   selectorItem.IsSelected = false;
                   return selectorItem;
               }).ToList<SelectorItem<CsrAccount>>();
                // As in the previous branch, this list is filled only by the admin fetch. An empty
                // list here is completed later by OnFullSecurityCustomType.
                this.ExSecurityCustomTypeList = this.FullSecurityCustomTypeList.Where<EX_SecurityCustomType>(i => i.Scope == RiskScope.FUTURE && i.CustomerID == this.RskRule.CustomerID).ToList<EX_SecurityCustomType>();
            }
            this.ExFutureTypeList = DataCoach.Instance.GetDataList<EX_FutureType>();
            // Templates are limited to the rule's TypeCode and ordered by TemplateCode for the
            // combo box.
            this.RskTemplateList = DataCoach.Instance.GetDataList<RskTemplate>().Where<RskTemplate>(i => i.TypeCode == this.RskRule.TypeCode).OrderBy<RskTemplate, string>(i => i.TemplateCode).ToList<RskTemplate>();
            // Exchange future types become Common entries whose Code is the FutureProductID as
            // text and whose CustomerID is -1.
            List<CommonSecurityType> futureTypes = this.ExFutureTypeList.ConvertAll<CommonSecurityType>(i => new CommonSecurityType()
            {
                Code = i.FutureProductID.ToString(),
                Name = i.FutureProductName,
                CustomerID = -1,
                SecurityTypeSource = SecurityTypeSource.Common
            });
            // Custom types keep their own code, name, sort code and customer and are marked as the
            // Custom source.
            List<CommonSecurityType> customTypes = this.ExSecurityCustomTypeList.ConvertAll<CommonSecurityType>(i => new CommonSecurityType()
            {
                Code = i.CustomTypeCode,
                Name = i.CustomTypeName,
                SortCode = i.SortCode,
                CustomerID = i.CustomerID,
                SecurityTypeSource = SecurityTypeSource.Custom
            });
            // CommonSecurityTypeList is built in this order: exchange future types, custom types,
            // contract types, then main-contract types. OnFullSecurityCustomType relies on the
            // Common block coming first.
            this.CommonSecurityTypeList.AddRange(futureTypes.ConvertAll<SelectorItem<CommonSecurityType>>(i => new SelectorItem<CommonSecurityType>()
            {
                Content = i,
                IsSelected = false
            }));
            this.CommonSecurityTypeList.AddRange(customTypes.ConvertAll<SelectorItem<CommonSecurityType>>(i => new SelectorItem<CommonSecurityType>()
            {
                Content = i,
                IsSelected = false
            }));
            // Unknown is skipped. Code is the enum member's name, so a stored RskSecurityType
            // matches it by that name.
            foreach (FutureContractType type in LinqExtend.Enums<FutureContractType>(this).Where<FutureContractType>(x => x != FutureContractType.Unknown))
            {
                CommonSecurityType commonSecurityType = new CommonSecurityType();
                commonSecurityType.Code = type.ToString();
                commonSecurityType.Name = type.GetDescription<FutureContractType>(null, true);
                commonSecurityType.CustomerID = -1;
                commonSecurityType.SecurityTypeSource = SecurityTypeSource.ContractType;
                this.CommonSecurityTypeList.Add(new SelectorItem<CommonSecurityType>(commonSecurityType));
            }
            foreach (FutureMainContType mainContType in LinqExtend.Enums<FutureMainContType>(this).Where<FutureMainContType>(x => x != FutureMainContType.UNKNOWN))
            {
                CommonSecurityType commonSecurityType = new CommonSecurityType();
                commonSecurityType.Code = mainContType.ToString();
                commonSecurityType.Name = mainContType.GetDescription<FutureMainContType>(null, true);
                commonSecurityType.CustomerID = -1;
                commonSecurityType.SecurityTypeSource = SecurityTypeSource.HoldSharesMainContType;
                this.CommonSecurityTypeList.Add(new SelectorItem<CommonSecurityType>(commonSecurityType));
            }
            // The JSON deep clone gives the black list its own item objects, so ticking an item in
            // one list never ticks it in the other.
            this.CommonSecurityTypeBlackList = this.CommonSecurityTypeList.DeepCloneJson<List<SelectorItem<CommonSecurityType>>>();
            this.ActionRangeList = LinqExtend.Enums<RuleActionRange>(this).Select<RuleActionRange, SelectorItem<RuleActionRange>>(i =>
           {
               SelectorItem<RuleActionRange> selectorItem = new SelectorItem<RuleActionRange>();
               selectorItem.Content = i;
               selectorItem.IsSelected = false;
               return selectorItem;
           }).ToList<SelectorItem<RuleActionRange>>();
            this.ControlTypeList = LinqExtend.Enums<RuleControlType>(this).Select<RuleControlType, SelectorItem<RuleControlType>>(i =>
           {
               SelectorItem<RuleControlType> selectorItem = new SelectorItem<RuleControlType>();
               selectorItem.Content = i;
               selectorItem.IsSelected = false;
               return selectorItem;
           }).ToList<SelectorItem<RuleControlType>>();
            // An item is ticked when its name equals the name of the template's CalType, and items
            // are enabled only when CalType is Select. A CalType that no RuleSymbolControlType
            // member shares a name with ticks nothing, and InitModelToView then falls back to the
            // stored value.
            this.SymbolControlTypeList = LinqExtend.Enums<RuleSymbolControlType>(this).Select<RuleSymbolControlType, SelectorEnableItem<RuleSymbolControlType>>(i => new SelectorEnableItem<RuleSymbolControlType>()
            {
                Content = i,
                IsSelected = this.RskRule.RskTemplate != null && this.RskRule.RskTemplate.CalType.ToString() == i.ToString(),
                IsEnabled = this.RskRule.RskTemplate != null && this.RskRule.RskTemplate.CalType == RuleCalType.Select
            }).ToDispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>>();
            // Without a template, RuleCalType keeps its default until OnRskRulePropertyChanged
            // sets it.
            if (this.RskRule.RskTemplate != null)
                this.RuleCalType = this.RskRule.RskTemplate.CalType;
            this.RuleSetValueTypeList = LinqExtend.Enums<RuleSetValueType>(this).ToList<RuleSetValueType>();
        }

        /// <summary>
        /// Applies a pushed symbol-set change to the rule's future lists. The future lists are the
        /// display copy of the server's symbol sets for a saved rule.
        /// </summary>
        public void OnSymBolSet(RskSymbolSet obj, DataOp? oper)
        {
            // Pushes for null sets or for symbols absent from ExFutureList, such as non-future
            // symbols, leave the lists unchanged.
            if (obj == null || this.ExFutureList.FirstOrDefault<EX_FutureCommon>(x => x.MdSymbol == obj.MdSymbol) == null)
                return;
            RuleSetType setType = obj.SetType;
            switch (setType)
            {
                case RuleSetType.Normal:
                case RuleSetType.Black:
                    // The future appended is the one held in Future, which is what DoAddSymbol
                    // posted to the server for a saved rule.
                    if (oper == DataOp.ADD)
                    {
                        this.RskRule.Futures.Add(this.Future);
                        break;
                    }
                    // A null oper is read as default(DataOp) here.
                    if (oper.GetValueOrDefault() != DataOp.DEL)
                        break;
                    this.RskRule.Futures.Remove(this.SelectedFuture);
                    break;
                // White sets go to FuturesOther, using FutureOther and SelectedFutureOther in the
                // same way.
                case RuleSetType.White:
                    if (oper == DataOp.ADD)
                    {
                        this.RskRule.FuturesOther.Add(this.FutureOther);
                        break;
                    }
                    if (oper.GetValueOrDefault() != DataOp.DEL)
                        break;
                    this.RskRule.FuturesOther.Remove(this.SelectedFutureOther);
                    break;
            }
        }

        /// <summary>
        /// Writes the view's ticks back into RskRule. DoSave calls it only after CheckData has
        /// returned an empty message.
        /// </summary>
        public virtual void ViewToModel()
        {
            // CustomerID is copied from CsrCustomer only when one is set, otherwise the existing
            // id is kept.
            if (this.RskRule.CsrCustomer != null)
                this.RskRule.CustomerID = this.RskRule.CsrCustomer.CustomerID;
            this.RskRule.TemplateCode = this.RskRule.RskTemplate.TemplateCode;
            RuleControlDomain ruleControlDomain = new RuleControlDomain();
            // One id list serves both branches. Only one branch can run, because the
            // RuleDomainType setter never leaves IsProduct and IsAccount both true.
            List<int> temp = new List<int>();
            if (this.IsProduct)
            {
                ruleControlDomain.DomainType = RuleDomainType.Product;
                foreach (SelectorItem<CsrProduct> selectorItem in (Collection<SelectorItem<CsrProduct>>)this.CsrProductList)
                {
                    if (selectorItem.IsSelected)
                        temp.Add(selectorItem.Content.ProductID);
                }
                ruleControlDomain.DomainValues = temp;
            }
            if (this.IsAccount)
            {
                ruleControlDomain.DomainType = RuleDomainType.Account;
                foreach (SelectorItem<CsrAccount> selectorItem in this.CsrAccountList)
                {
                    if (selectorItem.IsSelected)
                        temp.Add(selectorItem.Content.AccountID);
                }
                ruleControlDomain.DomainValues = temp;
            }
            // Replaces the domain object as a whole, so ids that are no longer ticked drop out.
            this.RskRule.ControlDomain = ruleControlDomain;
            this.RskRule.ThresholdSet = this.RuleThresholdList.ToList<RuleThreshold>();
            // Runs before the action ranges are rebuilt and is overridable, so derived rules can
            // store their symbol sets differently.
            this.SetModelSymbolSets();
            // Cleared first so that unticked ranges are removed and not left over from load.
            this.RskRule.ActionRange.Clear();
            foreach (SelectorItem<RuleActionRange> actionRange in this.ActionRangeList)
            {
                if (actionRange.IsSelected)
                    this.RskRule.ActionRange.Add(actionRange.Content);
            }
            // Takes the first ticked control type.
            this.RskRule.ControlType = this.ControlTypeList.FirstOrDefault<SelectorItem<RuleControlType>>(i => i.IsSelected).Content;
            // With nothing ticked, the default RuleSymbolControlType value is stored.
            this.RskRule.SymbolControlType = this.SymbolControlTypeList.FirstOrDefault<SelectorEnableItem<RuleSymbolControlType>>(i => i.IsSelected) == null ? default(RuleSymbolControlType) : this.SymbolControlTypeList.FirstOrDefault<SelectorEnableItem<RuleSymbolControlType>>(i => i.IsSelected).Content;
        }

        /// <summary>
        /// Writes the Normal symbol set from the category ticks. Category mode stores the ticked
        /// types; Symbols mode stores an empty type list and leaves the symbols to RskRule.Futures
        /// and the server's symbol sets.
        /// </summary>
        protected virtual void SetModelSymbolSets()
        {
            // Rules whose TypeCode is "SO" keep their symbol sets untouched.
            if (!(this.RskRule.TypeCode != "SO"))
                return;
            // A rule without a Normal set gets a new one.
            if (!Enumerable.Any<SymbolSet>(this.RskRule.SymbolSets, i => i.SetType == RuleSetType.Normal))
            {
                SymbolSet symbolSet = new SymbolSet()
                {
                    SetType = RuleSetType.Normal,
                    ValueType = this.IsStandType ? RuleSetValueType.Category : RuleSetValueType.Symbols,
                    AccountType = RuleSymbolSetType.Stock
                };
                if (symbolSet.ValueType == RuleSetValueType.Category)
                {
                    foreach (SelectorItem<CommonSecurityType> commonSecurityType in this.CommonSecurityTypeList)
                    {
                        if (commonSecurityType.IsSelected)
                            symbolSet.SecurityTypes.Add(new RskSecurityType()
                            {
                                TypeCode = commonSecurityType.Content.Code,
                                Source = commonSecurityType.Content.SecurityTypeSource
                            });
                    }
                }
                this.RskRule.SymbolSets.Add(symbolSet);
            }
            else
            {
                // An existing Normal set is updated in place. Its types are cleared before the
                // refill, so a type that is no longer ticked is removed.
                SymbolSet symbolSet = this.RskRule.SymbolSets.FirstOrDefault<SymbolSet>(i => i.SetType == RuleSetType.Normal);
                symbolSet.ValueType = this.IsStandType ? RuleSetValueType.Category : RuleSetValueType.Symbols;
                symbolSet.SecurityTypes.Clear();
                symbolSet.AccountType = RuleSymbolSetType.Stock;
                // In Symbols mode the set keeps no security types.
                if (!this.IsStandType)
                    return;
                foreach (SelectorItem<CommonSecurityType> commonSecurityType in this.CommonSecurityTypeList)
                {
                    if (commonSecurityType.IsSelected)
                        symbolSet.SecurityTypes.Add(new RskSecurityType()
                        {
                            TypeCode = commonSecurityType.Content.Code,
                            Source = commonSecurityType.Content.SecurityTypeSource
                        });
                }
            }
        }

        /// <summary>
        /// A rule tied to a product (ProductID other than -1) can only be limited by account. The
        /// combo box then offers Account alone.
        /// </summary>
        protected virtual void SetRuleDomainTypeList()
        {
            if (this.RskRule.ProductID == -1)
            {
                this.RuleDomainTypeList = LinqExtend.Enums<RuleDomainType>(this).ToList<RuleDomainType>();
            }
            else
            {
                this.RuleDomainTypeList = Enumerable.Where<RuleDomainType>(LinqExtend.Enums<RuleDomainType>(this), i => i == RuleDomainType.Account).ToList<RuleDomainType>();
            }
        }

        /// <summary>
        /// Restores category mode, ticked types or the Normal future list from the rule's Normal
        /// symbol set. Other set types are left to derived classes.
        /// </summary>
        protected virtual void SetSymbolSets()
        {
            foreach (SymbolSet symbolSet in this.RskRule.SymbolSets)
            {
                if (symbolSet.SetType == RuleSetType.Normal)
                {
                    // Sets the field through Set so the view is notified. The property setter is
                    // bypassed, so no confirmation is queued and lastRuleSetValueType keeps its
                    // value.
                    this.Set<RuleSetValueType>(() => this.SelectedRuleSetValueType, ref this.ruleSetValueType, symbolSet.ValueType);
                    if (symbolSet.ValueType == RuleSetValueType.Category)
                    {
                        this.IsStandType = true;
                        this.IsNotStandType = false;
                        foreach (RskSecurityType itemType in symbolSet.SecurityTypes)
                        {
                            RskSecurityType rskSecurityType = itemType;
                            // Only the first item with a matching Code is ticked. Codes with no
                            // item in the list are ignored.
                            if (this.CommonSecurityTypeList.Any<SelectorItem<CommonSecurityType>>(i => rskSecurityType.TypeCode == i.Content.Code))
                                this.CommonSecurityTypeList.FirstOrDefault<SelectorItem<CommonSecurityType>>(i => rskSecurityType.TypeCode == i.Content.Code).IsSelected = true;
                        }
                    }
                    else
                    {
                        this.IsStandType = false;
                        this.IsNotStandType = true;
                        // Futures is rebuilt from this rule's cached Normal symbol sets. Symbols
                        // that are not in ExFutureList are dropped.
                        this.RskRule.Futures.Clear();
                        foreach (RskSymbolSet set in this.RskSymbolSetList)
                        {
                            if (set.SetType == symbolSet.SetType)
                            {
                                EX_FutureCommon data = this.ExFutureList.FirstOrDefault<EX_FutureCommon>(i => i.MdSymbol == set.MdSymbol);
                                if (data != null)
                                    this.RskRule.Futures.Add(data);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a changed RskTemplate matters here. The symbol control types are re-ticked and
        /// re-enabled from the new template's CalType, in the same way InitProperty does it.
        /// </summary>
        protected virtual void OnRskRulePropertyChanged(PropertyChangedEventArgs e)
        {
            if (!(e.PropertyName == "RskTemplate"))
                return;
            this.SymbolControlTypeList.ForEach(i =>
           {
               i.IsSelected = this.RskRule.RskTemplate != null && this.RskRule.RskTemplate.CalType.ToString() == i.Content.ToString();
               i.IsEnabled = this.RskRule.RskTemplate != null && this.RskRule.RskTemplate.CalType == RuleCalType.Select;
           });
            // As on load, the stored SymbolControlType is ticked when the CalType name matched no
            // item.
            if (Enumerable.All<SelectorEnableItem<RuleSymbolControlType>>(this.SymbolControlTypeList, x => !x.IsSelected))
                this.SymbolControlTypeList.FirstOrDefault<SelectorEnableItem<RuleSymbolControlType>>(i => i.Content == this.RskRule.SymbolControlType).IsSelected = true;
            this.RuleCalType = this.RskRule.RskTemplate.CalType;
        }

        /// <summary>
        /// CanExecute guarantees that Future, or FutureOther for White, is non-null when this runs.
        /// </summary>
        private void DoAddSymbol(RuleSetType ruleSetType)
        {
            switch (ruleSetType)
            {
                case RuleSetType.Normal:
                case RuleSetType.Black:
                    // Duplicates are detected by MdSymbol, so another object with the same symbol
                    // also counts as already added.
                    if (this.RskRule.Futures.Any<EX_FutureCommon>(i => i.MdSymbol == this.Future.MdSymbol))
                    {
                        Toast.Show("已经添加相同[证券标的],添加失败!");
                        break;
                    }
                    // A rule with a RuleID is saved on the server. Only the add request is sent,
                    // and the list grows when OnSymBolSet receives the ADD push.
                    if (this.RskRule.RuleID != 0)
                    {
                        HttpChannel.AddRskSymbolSet(new RskSymbolSet()
                        {
                            CustomerID = this.RskRule.CustomerID,
                            RuleID = this.RskRule.RuleID,
                            SetType = ruleSetType,
                            MdSymbol = this.Future.MdSymbol
                        });
                        break;
                    }
                    // An unsaved rule, with RuleID 0, is edited locally and its futures are sent
                    // with the rule.
                    this.RskRule.Futures.Add(this.Future);
                    break;
                case RuleSetType.White:
                    if (this.RskRule.FuturesOther.Any<EX_FutureCommon>(i => i.MdSymbol == this.FutureOther.MdSymbol))
                    {
                        Toast.Show("已经添加相同[证券标的],添加失败!");
                        break;
                    }
                    if (this.RskRule.RuleID != 0)
                    {
                        HttpChannel.AddRskSymbolSet(new RskSymbolSet()
                        {
                            CustomerID = this.RskRule.CustomerID,
                            RuleID = this.RskRule.RuleID,
                            SetType = ruleSetType,
                            MdSymbol = this.FutureOther.MdSymbol
                        });
                        break;
                    }
                    this.RskRule.FuturesOther.Add(this.FutureOther);
                    break;
            }
        }

        private void DoAddThreshold(RuleThreshold item)
        {
            // The editor returns null when cancelled, which leaves the list unchanged.
            RuleThreshold ruleThreshold = WinEditorThreshold.Show(item, EditorType.Add);
            if (ruleThreshold == null)
                return;
            this.RuleThresholdList.Add(ruleThreshold);
        }

        /// <summary>
        /// Setting DialogResult to false closes the dialog without calling ViewToModel.
        /// </summary>
        private void DoCancel(Window win) => win.DialogResult = false;

        private void DoDeleteSymbol(RuleSetType ruleSetType)
        {
            // Each handled case replaces this value with the match found by MdSymbol, which may be
            // null.
            EX_FutureCommon exFutureCommon = new EX_FutureCommon();
            switch (ruleSetType)
            {
                case RuleSetType.Normal:
                case RuleSetType.Black:
                    // Matched by MdSymbol because the selected row may be a different object from
                    // the one stored in the list.
                    exFutureCommon = this.RskRule.Futures.FirstOrDefault<EX_FutureCommon>(i => i.MdSymbol == this.SelectedFuture.MdSymbol);
                    this.RskRule.Futures.Remove(exFutureCommon);
                    break;
                case RuleSetType.White:
                    exFutureCommon = this.RskRule.FuturesOther.FirstOrDefault<EX_FutureCommon>(i => i.MdSymbol == this.SelectedFutureOther.MdSymbol);
                    this.RskRule.FuturesOther.Remove(exFutureCommon);
                    break;
            }
            // Unsaved rules, and symbols that were not in the list, are only changed locally.
            if (this.RskRule.RuleID == 0 || exFutureCommon == null)
                return;
            // The server record is found in the cache by symbol, rule, customer and set type.
            // Without a cached record no delete request is sent.
            RskSymbolSet rskSymbolSet = DataCoach.Instance.GetDataList<RskSymbolSet>().FirstOrDefault<RskSymbolSet>(i => i.MdSymbol == exFutureCommon.MdSymbol && i.RuleID == this.RskRule.RuleID && i.CustomerID == this.RskRule.CustomerID && i.SetType == ruleSetType);
            if (rskSymbolSet == null)
                return;
            HttpChannel.DeleteRskSymbolSet(rskSymbolSet);
        }

        /// <summary>
        /// Removal stays in the view list until ViewToModel copies it into ThresholdSet.
        /// </summary>
        private void DoDeleteThreshold(RuleThreshold item) => this.RuleThresholdList.Remove(item);

        /// <summary>
        /// Serves the paged future picker. Symbols containing the filter are ordered by where the
        /// filter starts, then by name, and pageNum is zero-based. For example, with filter "AB",
        /// "ABX" (index 0) comes before "XAB" (index 1), and pageNum 2 with pageSize 20 skips 40
        /// entries and returns up to 20.
        /// </summary>
        private IList DoFutureCallBack(string filter, int pageNum, int pageSize) => this.ExFutureList.Where<EX_FutureCommon>(i => filter.IsEmpty<char>() || i.MdSymbol.Contains(filter)).OrderBy<EX_FutureCommon, int>(i => i.MdSymbol.IndexOf(filter)).ThenBy<EX_FutureCommon, string>(i => i.MdSymbol).Skip<EX_FutureCommon>(pageNum * pageSize).Take<EX_FutureCommon>(pageSize).ToList<EX_FutureCommon>();

        private void DoModifyThreshold(RuleThreshold item)
        {
            // The position is taken before the dialog opens, so the edited copy goes back into the
            // same slot.
            int index = this.RuleThresholdList.IndexOf(this.RuleThreshold);
            // The item passed in is a deep clone, so edits made in the dialog leave the listed
            // threshold unchanged until they are confirmed.
            item = WinEditorThreshold.Show(item, EditorType.Modify);
            if (item == null)
                return;
            this.RuleThresholdList.Remove(this.RuleThreshold);
            this.RuleThresholdList.Insert(index, item);
        }

        private void DoSave(Window win)
        {
            // Validation runs against the model before ViewToModel has copied the view's ticks
            // into it.
            string message = this.CheckData(this.RskRule);
            if (!message.IsEmpty<char>())
            {
                Toast.Show(message);
            }
            else
            {
                this.ViewToModel();
                // A true DialogResult closes the dialog. The caller then reads the updated
                // RskRule.
                win.DialogResult = true;
            }
        }

        /// <summary>
        /// Collects the products that own at least one future account of the customer. The result
        /// keeps one entry per matching account in account order, so a product with two future
        /// accounts appears twice.
        /// </summary>
        private List<CsrProduct> GetProductContainsFutureTradeUnit(int customerId)
        {
            List<CsrAccount> accounts = DataCoach.Instance.GetDataList<CsrAccount>();
            // An empty or missing account cache gives an empty product list.
            if (accounts.IsNullOrEmpty<CsrAccount>())
                return new List<CsrProduct>();
            List<CsrAccount> futureAccounts = accounts.Where<CsrAccount>(x => x.CustomerID == customerId && x.AccountType == AccountType.Future).ToList<CsrAccount>();
            List<CsrProduct> dataList = DataCoach.Instance.GetDataList<CsrProduct>();
            List<CsrProduct> productContainsFutureTradeUnit = new List<CsrProduct>();
            foreach (CsrAccount csrAccount in futureAccounts)
            {
                int aid = csrAccount.ProductID;
                // Accounts whose product is not in the product cache are skipped.
                CsrProduct data = dataList.FirstOrDefault<CsrProduct>(x => x.ProductID == aid);
                if (data != null)
                    productContainsFutureTradeUnit.Add(data);
            }
            return productContainsFutureTradeUnit;
        }

        private void InitCommand()
        {
            // Add is possible only once a future for the given set type has been picked. Other set
            // types are always allowed.
            this.AddSymbolCommand = new RelayCommand<RuleSetType>(i => this.DoAddSymbol(i), i =>
           {
               switch (i)
               {
                   case RuleSetType.Normal:
                   case RuleSetType.Black:
                       return this.Future != null;
                   case RuleSetType.White:
                       return this.FutureOther != null;
                   default:
                       return true;
               }
           }, 0);
            // Delete needs a selected row in the list that belongs to the set type.
            this.DeleteSymbolCommand = new RelayCommand<RuleSetType>(i => this.DoDeleteSymbol(i), i =>
           {
               switch (i)
               {
                   case RuleSetType.Normal:
                   case RuleSetType.Black:
                       return this.SelectedFuture != null;
                   case RuleSetType.White:
                       return this.SelectedFutureOther != null;
                   default:
                       return true;
               }
           }, 0);
            // Each add starts from a new, empty RuleThreshold.
            this.AddThresholdCommand = new RelayCommand(() => this.DoAddThreshold(new RuleThreshold()), null, 0);
            // The selected threshold is deep-cloned so that the dialog works on a copy.
            this.ModifyThresholdCommand = new RelayCommand(() => this.DoModifyThreshold(this.RuleThreshold.DeepCloneJson<RuleThreshold>()), () => this.RuleThreshold != null, 0);
            this.DeleteThresholdCommand = new RelayCommand(() => this.DoDeleteThreshold(this.RuleThreshold), () => this.RuleThreshold != null, 0);
            // The picker pages through ExFutureList via DoFutureCallBack.
            this.FutureCallBack = new CallBackCommand(new CallBackFunc(this.DoFutureCallBack));
            this.SaveCommand = new RelayCommand<Window>(new Action<Window>(this.DoSave), 0);
            this.CancelCommand = new RelayCommand<Window>(new Action<Window>(this.DoCancel), 0);
            // Each JointMutexType may appear only once in the association list.
            this.AddJointMutexRuleCommand = new RelayCommand<JointMutexType>(i =>
           {
               if (this.RskRule.AssociationProperty.JointMutexRskRuleList.Any<JointMutexRskRule>(j => j.JointMutexType == i))
               {
                   Toast.Show("已设置有[" + i.GetDescription<JointMutexType>(null, true) + "]风控，不能重复设置");
               }
               else
               {
                   // The editor returns the associated rule, or null when cancelled.
                   RskRule rskRule = WinEditorJointMutexRule.Show(this.RskRule, this.RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault<JointMutexRskRule>(j => j.JointMutexType == i)?.RskRule, i);
                   if (rskRule == null)
                       return;
                   // A mutex association stores the chosen RuleID in MutexRule and adds or updates
                   // the list entry of that type.
                   if (i == JointMutexType.Mutex)
                   {
                       this.RskRule.AssociationProperty.MutexRule = rskRule.RuleID;
                       JointMutexRskRule mutexRskRule = this.RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault<JointMutexRskRule>(j => j.JointMutexType == i);
                       if (mutexRskRule != null)
                       {
                           mutexRskRule.RskRule = rskRule;
                       }
                       else
                       {
                           this.RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(i, rskRule));
                       }
                   }
                   else
                   {
                       // Types other than Mutex and Joint change nothing.
                       if (i != JointMutexType.Joint)
                           return;
                       // A joint association is stored in UnionRule.
                       this.RskRule.AssociationProperty.UnionRule = rskRule.RuleID;
                       JointMutexRskRule jointRskRule = this.RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault<JointMutexRskRule>(j => j.JointMutexType == i);
                       if (jointRskRule != null)
                       {
                           jointRskRule.RskRule = rskRule;
                       }
                       else
                       {
                           this.RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(i, rskRule));
                       }
                   }
               }
           }, 0);
            // Deleting resets the stored id to 0 and removes the list entry whose type and RuleID
            // match the selection.
            this.DeleteJointMutualCommand = new RelayCommand(() =>
           {
               switch (this.SelectedJointMutexRskRule.JointMutexType)
               {
                   case JointMutexType.Joint:
                       this.RskRule.AssociationProperty.UnionRule = 0;
                       break;
                   case JointMutexType.Mutex:
                       this.RskRule.AssociationProperty.MutexRule = 0;
                       break;
               }
               // The null-conditional RuleID comparison lets an entry without a rule match a
               // selection that also has none.
               this.RskRule.AssociationProperty.JointMutexRskRuleList.Remove(this.RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault<JointMutexRskRule>(i => i.JointMutexType == this.SelectedJointMutexRskRule.JointMutexType && i.RskRule?.RuleID == this.SelectedJointMutexRskRule.RskRule?.RuleID));
           }, () => this.SelectedJointMutexRskRule != null, 0);
        }

        /// <summary>
        /// Turns the stored MutexRule and UnionRule ids into list entries for display, each at most
        /// once per type.
        /// </summary>
        private void InitRuleAssociation()
        {
            List<RskRule> dataList = DataCoach.Instance.GetDataList<RskRule>();
            // Only ids greater than 0 are resolved. The rule comes from the cache and is null when
            // that id is not cached.
            if (this.RskRule.AssociationProperty.MutexRule > 0 && !this.RskRule.AssociationProperty.JointMutexRskRuleList.Any<JointMutexRskRule>(i => i.JointMutexType == JointMutexType.Mutex))
                this.RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(JointMutexType.Mutex, dataList.FirstOrDefault<RskRule>(i => i.RuleID == this.RskRule.AssociationProperty.MutexRule)));
            if (this.RskRule.AssociationProperty.UnionRule <= 0)
                return;
            if (this.RskRule.AssociationProperty.JointMutexRskRuleList.Any<JointMutexRskRule>(i => i.JointMutexType == JointMutexType.Joint))
                return;
            this.RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(JointMutexType.Joint, dataList.FirstOrDefault<RskRule>(i => i.RuleID == this.RskRule.AssociationProperty.UnionRule)));
        }

        /// <summary>
        /// A response that comes after InitProperty built the selector lists from the still empty
        /// list adds the customer's custom types to them, after the exchange future types, ticked
        /// as the rule's sets store them.
        /// </summary>
        private void OnFullSecurityCustomType(List<FullSecurityCustomType> obj)
        {
            // The list's contents are replaced while the list object stays the same, so
            // InitProperty, if it has not run yet, reads the new data from it.
            this.FullSecurityCustomTypeList.Clear();
            this.FullSecurityCustomTypeList.AddRange(obj);
            // The selector lists are bound to the view, so they are changed on the UI thread.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // Before InitProperty the selector list is empty, and InitProperty reads the
                // custom types itself.
                if (this.CommonSecurityTypeList.Count == 0 || this.CommonSecurityTypeList.Any<SelectorItem<CommonSecurityType>>(i => i.Content.SecurityTypeSource == SecurityTypeSource.Custom))
                    return;
                // The same customer and FUTURE-scope filter as in InitProperty.
                this.ExSecurityCustomTypeList = this.FullSecurityCustomTypeList.Where<EX_SecurityCustomType>(i => i.Scope == RiskScope.FUTURE && i.CustomerID == this.RskRule.CustomerID).ToList<EX_SecurityCustomType>();
                List<CommonSecurityType> customTypes = this.ExSecurityCustomTypeList.ConvertAll<CommonSecurityType>(i => new CommonSecurityType()
                {
                    Code = i.CustomTypeCode,
                    Name = i.CustomTypeName,
                    SortCode = i.SortCode,
                    CustomerID = i.CustomerID,
                    SecurityTypeSource = SecurityTypeSource.Custom
                });
                // Ticked as the view load ticks them: the Normal set's types in the content list,
                // the White set's in the black list.
                Func<CommonSecurityType, RuleSetType, bool> isStored = (type, setType) => this.RskRule.SymbolSets.Any<SymbolSet>(set =>
                    set.SetType == setType && set.ValueType == RuleSetValueType.Category && set.SecurityTypes.Any<RskSecurityType>(t => t.TypeCode == type.Code));
                // New lists, so that the bound list boxes show the added items.
                List<SelectorItem<CommonSecurityType>> commonSecurityTypeList = this.CommonSecurityTypeList.ToList<SelectorItem<CommonSecurityType>>();
                // The items go right after the last Common entry, keeping the load order. With
                // three Common entries at 0 to 2 they start at 3; with no Common entry
                // FindLastIndex gives -1 and they go to the front.
                commonSecurityTypeList.InsertRange(commonSecurityTypeList.FindLastIndex(i => i.Content.SecurityTypeSource == SecurityTypeSource.Common) + 1,
                    customTypes.ConvertAll<SelectorItem<CommonSecurityType>>(i => new SelectorItem<CommonSecurityType>() { Content = i, IsSelected = isStored(i, RuleSetType.Normal) }));
                List<SelectorItem<CommonSecurityType>> commonSecurityTypeBlackList = this.CommonSecurityTypeBlackList.ToList<SelectorItem<CommonSecurityType>>();
                commonSecurityTypeBlackList.InsertRange(commonSecurityTypeBlackList.FindLastIndex(i => i.Content.SecurityTypeSource == SecurityTypeSource.Common) + 1,
                    customTypes.ConvertAll<SelectorItem<CommonSecurityType>>(i => new SelectorItem<CommonSecurityType>() { Content = i, IsSelected = isStored(i, RuleSetType.White) }));
                // These are plain auto-properties, so the change is announced by hand.
                this.CommonSecurityTypeList = commonSecurityTypeList;
                this.CommonSecurityTypeBlackList = commonSecurityTypeBlackList;
                this.RaisePropertyChanged(() => this.CommonSecurityTypeList);
                this.RaisePropertyChanged(() => this.CommonSecurityTypeBlackList);
            });
        }

        /// <summary>
        /// Runs on the dispatcher after the value type changed, and asks before discarding the
        /// current set.
        /// </summary>
        private void OnSelectedRuleSetValueType()
        {
            // Nothing changed, so nothing is done.
            if (this.ruleSetValueType == this.lastRuleSetValueType)
                return;
            // Confirmation is asked only when something would be lost: a ticked category or a
            // non-empty Futures list.
            if (Enumerable.Any<SelectorItem<CommonSecurityType>>(this.CommonSecurityTypeList, i => i.IsSelected) || !this.RskRule.Futures.IsEmpty<EX_FutureCommon>())
            {
                if (MessageBoxEx.Show("当前集合不为空,是否确认切换,切换后当前集合清空？", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, null, SizeToContent.Manual) == MessageBoxResult.OK)
                {
                    this.CommonSecurityTypeList.ForEach(i => i.IsSelected = false);
                    // For a saved rule, each listed future's non-White symbol set is deleted on
                    // the server as well.
                    if (!this.IsAddRule)
                    {
                        foreach (EX_FutureCommon future in this.RskRule.Futures)
                        {
                            EX_FutureCommon item = future;
                            RskSymbolSet rskSymbolSet = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct<RskSymbolSet>().FirstOrDefault<RskSymbolSet>(i => i.MdSymbol == item.MdSymbol && i.RuleID == this.RskRule.RuleID && i.CustomerID == this.RskRule.CustomerID && i.SetType != RuleSetType.White);
                            if (rskSymbolSet != null)
                                HttpChannel.DeleteRskSymbolSet(rskSymbolSet);
                        }
                    }
                    // The local list is cleared for both saved and unsaved rules.
                    this.RskRule.Futures.Clear();
                }
                else
                {
                    // The revert writes the field without the setter, so no second check is
                    // queued. Raising the change moves the bound control back to the old value.
                    this.ruleSetValueType = this.lastRuleSetValueType;
                    this.RaisePropertyChanged<RuleSetValueType>(() => this.SelectedRuleSetValueType);
                }
            }
            // The mode flags follow the resulting value, which is the old one after a cancel.
            // Values other than Category and Symbols leave the flags unchanged.
            switch (this.ruleSetValueType)
            {
                case RuleSetValueType.Category:
                    this.IsStandType = true;
                    this.IsNotStandType = false;
                    break;
                case RuleSetValueType.Symbols:
                    this.IsStandType = false;
                    this.IsNotStandType = true;
                    break;
            }
        }

        private void RskRule_PropertyChanged(object sender, PropertyChangedEventArgs e) => this.OnRskRulePropertyChanged(e);

        /// <summary>
        /// Only the symbol-set subscription is removed when the window closes.
        /// </summary>
        private void WindowBase_Closed(object sender, EventArgs e) => DataCoach.Instance.UnSubSingleEvent<RskSymbolSet>(new Action<RskSymbolSet, DataOp?>(this.OnSymBolSet));
    }
}
