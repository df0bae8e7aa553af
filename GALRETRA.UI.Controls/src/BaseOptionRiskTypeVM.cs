/*
 * Backs an editor window for option risk rules. The constructor loads cached reference data into
 * selectable lists, ticks the entries the given RskRule already holds, and wires the commands;
 * Save checks the rule through the subclass's CheckData and then writes the ticked selections back
 * into that same RskRule. The constructor's order matters: InitRuleAssociation fills the joint and
 * mutex entries, InitProperty builds the lists, InitModelToView ticks items in those lists, and
 * InitCommand binds the buttons. On a rule that already has a RuleID, symbol edits go to the
 * server through HttpChannel, and RskRule.Options changes only when DataCoach raises the matching
 * RskSymbolSet event; a rule with RuleID 0 is edited in memory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using System.Windows;

// ReSharper disable once CheckNamespace
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 风控ViewModel
    /// </summary>
    public abstract class BaseOptionRiskTypeVM : BaseViewModel
    {
        /// <summary>
        /// 风控ViewModel
        /// </summary>
        /// <param name="rskRule">传入的风控规则</param>
        /// <param name="windowBase">窗口</param>
        /// <param name="rskRuleEditorType">编辑器类型</param>
        public BaseOptionRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType)
        {
            // Add and Modify both count as editing modes; any other editor type leaves
            // IsModifyType false.
            IsModifyType = rskRuleEditorType == RskRuleEditorType.Add || rskRuleEditorType == RskRuleEditorType.Modify;
            IsAddRule = rskRuleEditorType == RskRuleEditorType.Add;
            // The combo boxes start enabled only for a new rule.
            IsComboBoxEnabled = IsAddRule;
            // Assigning through the property subscribes to the rule's PropertyChanged first. If
            // the rule raises a change when InitModelToView assigns RskTemplate,
            // RskRule_PropertyChanged then runs after InitProperty has built
            // SymbolControlTypeList.
            RskRule = rskRule;
            InitRuleAssociation();
            // Symbol set replies from the server arrive here, and OnSymBolSet applies them to the
            // rule's option lists. WindowBase_Closed removes this subscription.
            DataCoach.Instance.SubSingleEvent<RskSymbolSet>(OnSymBolSet);
            // Only Trade users request the full custom type list. InitProperty reads
            // FullSecurityCustomTypeList for every user who is not SysAdmin, and that list stays
            // empty until OnFullSecurityCustomType receives the reply.
            if (LoginInfo.UserType == UserType.Trade)
            {
                DataCoach.Instance.SubEvent<FullSecurityCustomType>(OnFullSecurityCustomType);
                HttpChannel.GetFullSecurityCustomType();
            }
            // InitModelToView ticks items found in the lists that InitProperty builds, so
            // InitProperty must run first; otherwise every lookup would search empty lists.
            InitProperty();
            InitModelToView();
            InitCommand();

            // The window's Closed event ends the RskSymbolSet subscription, so a closed editor no
            // longer changes this rule's options.
            windowBase.Closed += WindowBase_Closed;
        }

        /// <summary>
        /// Set type that each subclass reports for its own rule kind.
        /// </summary>
        public abstract RuleSetType RuleSetType { get; }

        /// <summary>
        /// Returns a message describing why the rule cannot be saved. DoSave shows any non-empty
        /// message and stops before ViewToModel runs.
        /// </summary>
        public abstract string CheckData(RskRule rskRule);

        /// <summary>
        /// Backs SelectedRuleSetValueType. InitModelToView and OnSelectedRuleSetValueType write
        /// this field directly to skip the setter's confirmation step.
        /// </summary>
        protected RuleSetValueType ruleSetValueType;

        private bool isAccount;
        private bool isComboBoxEnabled;
        private bool isModifyType;
        private bool isNotStandType;

        /// <summary>
        /// Value the type held before the latest setter call. OnSelectedRuleSetValueType compares
        /// against it to detect a real change, and restores it when the user cancels.
        /// </summary>
        private RuleSetValueType lastRuleSetValueType;
        private EX_Option option;
        private EX_Option optionOther;
        private RskRule rskRule;
        private RuleDomainType ruleDomainType;
        private RuleThreshold ruleThreshold;
        private JointMutexRskRule selectedJointMutexRskRule;
        private EX_Option selectedOption;
        private EX_Option selectedOptionOther;
        private string title;

        private List<SelectorItem<RuleActionRange>> actionRangeList = new List<SelectorItem<RuleActionRange>>();

        private DispatcherObservableCollection<SelectorItem<CsrProduct>> csrProductList =
            new DispatcherObservableCollection<SelectorItem<CsrProduct>>();

        /// <summary>
        /// Both start true, so the product domain and the category view are active until
        /// InitModelToView applies the rule's stored choices.
        /// </summary>
        private bool isProduct = true;
        private bool isStandType = true;

        private DispatcherObservableCollection<RuleThreshold> ruleThresholdList =
            new DispatcherObservableCollection<RuleThreshold>();

        private DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>> symbolControlTypeList =
            new DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>>();

        /// <summary>
        /// Every cached symbol set, after Distinct. RskSymbolSetList holds only the entries whose
        /// RuleID equals this rule's.
        /// </summary>
        public List<RskSymbolSet> AllRskSymbolSetList { get; set; } = new List<RskSymbolSet>();

        public List<SelectorItem<CommonSecurityType>> CommonSecurityTypeBlackList { get; set; } =
            new List<SelectorItem<CommonSecurityType>>();

        public List<SelectorItem<CommonSecurityType>> CommonSecurityTypeList { get; set; } =
            new List<SelectorItem<CommonSecurityType>>();

        public List<SelectorItem<RuleControlType>> ControlTypeList { get; set; } =
            new List<SelectorItem<RuleControlType>>();

        public List<SelectorItem<CsrAccount>> CsrAccountList { get; set; } = new List<SelectorItem<CsrAccount>>();

        public List<CsrCustomer> CsrCustomerList { get; set; } = new List<CsrCustomer>();

        public List<CsrUser> CsrUserList { get; set; } = new List<CsrUser>();

        /// <summary>
        /// Options the symbol picker pages through in DoOptionCallBack. InitModelToView also
        /// matches stored symbols against these options by MdSymbol.
        /// </summary>
        public List<EX_Option> ExOptionList { get; set; } = new List<EX_Option>();

        public List<EX_OptionType> ExOptionTypeList { get; set; } = new List<EX_OptionType>();
        public List<EX_SecurityCustomType> ExSecurityCustomTypeList { get; set; } = new List<EX_SecurityCustomType>();
        /// <summary>
        /// OnFullSecurityCustomType clears and refills this same list instance, so code holding a
        /// reference to it sees the server's reply.
        /// </summary>
        public List<EX_SecurityCustomType> FullSecurityCustomTypeList { get; set; } = new List<EX_SecurityCustomType>();

        public List<RskSymbolSet> RskSymbolSetList { get; set; } = new List<RskSymbolSet>();

        public List<RskTemplate> RskTemplateList { get; set; } = new List<RskTemplate>();

        public List<RuleDomainType> RuleDomainTypeList { get; set; } = new List<RuleDomainType>();
        public List<RuleSetValueType> RuleSetValueTypeList { get; set; } = new List<RuleSetValueType>();

        /// <summary>
        /// /    规则范围适用范围
        /// </summary>
        public List<SelectorItem<RuleActionRange>> ActionRangeList
        {
            get { return actionRangeList; }
            // Set raises PropertyChanged, so the bound list refreshes when InitProperty replaces
            // the list.
            set { Set(() => ActionRangeList, ref actionRangeList, value); }
        }

        public RelayCommand<JointMutexType> AddJointMutexRuleCommand { get; set; }
        public RelayCommand<RuleSetType> AddSymbolCommand { get; set; }
        public RelayCommand AddThresholdCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }

        /// <summary>
        /// 风控作用域
        /// </summary>
        public DispatcherObservableCollection<SelectorItem<CsrProduct>> CsrProductList
        {
            get { return csrProductList; }
            set { Set(() => CsrProductList, ref csrProductList, value); }
        }

        public RelayCommand DeleteJointMutualCommand { get; set; }
        public RelayCommand<RuleSetType> DeleteSymbolCommand { get; set; }
        public RelayCommand DeleteThresholdCommand { get; set; }

        public bool IsAccount
        {
            get { return isAccount; }
            set { Set(() => IsAccount, ref isAccount, value); }
        }

        public bool IsAddRule { get; set; }

        public bool IsComboBoxEnabled
        {
            get { return isComboBoxEnabled; }
            set { Set(() => IsComboBoxEnabled, ref isComboBoxEnabled, value); }
        }

        public bool IsModifyType
        {
            get { return isModifyType; }
            set { Set(() => IsModifyType, ref isModifyType, value); }
        }

        public bool IsNotStandType
        {
            get { return isNotStandType; }
            set { Set(() => IsNotStandType, ref isNotStandType, value); }
        }

        public bool IsProduct
        {
            get { return isProduct; }
            set { Set(() => IsProduct, ref isProduct, value); }
        }

        public bool IsStandType
        {
            get { return isStandType; }
            set { Set(() => IsStandType, ref isStandType, value); }
        }

        public RelayCommand ModifyThresholdCommand { get; set; }
        public EX_Option Option
        {
            get { return option; }
            set { Set(() => Option, ref option, value); }
        }

        public CallBackCommand OptionCallBack { get; set; }
        public EX_Option OptionOther
        {
            get { return optionOther; }
            set { Set(() => OptionOther, ref optionOther, value); }
        }

        public RskRule RskRule
        {
            get { return rskRule; }
            set
            {
                // The old rule is unhooked first, so edits to a rule this editor no longer shows
                // do not reach RskRule_PropertyChanged.
                if (rskRule != null)
                {
                    rskRule.PropertyChanged -= RskRule_PropertyChanged;
                }

                Set(() => RskRule, ref rskRule, value);
                if (value != null)
                {
                    // Removing the handler before adding it keeps exactly one subscription, even
                    // when the same rule object is assigned twice.
                    value.PropertyChanged -= RskRule_PropertyChanged;
                    value.PropertyChanged += RskRule_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// 风控作用域类型
        /// </summary>
        public RuleDomainType RuleDomainType
        {
            get { return ruleDomainType; }
            set
            {
                Set(() => RuleDomainType, ref ruleDomainType, value);
                // The two flags are derived from the domain type and never both true. ViewToModel
                // uses them to decide whether products or accounts become the control domain.
                IsProduct = value == RuleDomainType.Product;
                IsAccount = value == RuleDomainType.Account;
            }
        }

        public RuleThreshold RuleThreshold
        {
            get { return ruleThreshold; }
            set { Set(() => RuleThreshold, ref ruleThreshold, value); }
        }

        public DispatcherObservableCollection<RuleThreshold> RuleThresholdList
        {
            get { return ruleThresholdList; }
            set { Set(() => RuleThresholdList, ref ruleThresholdList, value); }
        }

        /// <summary>
        /// 窗口保存
        /// </summary>
        public RelayCommand<Window> SaveCommand { get; set; }

        public JointMutexRskRule SelectedJointMutexRskRule
        {
            get { return selectedJointMutexRskRule; }
            set { Set(() => SelectedJointMutexRskRule, ref selectedJointMutexRskRule, value); }
        }
        public EX_Option SelectedOption
        {
            get { return selectedOption; }
            set { Set(() => SelectedOption, ref selectedOption, value); }
        }

        public EX_Option SelectedOptionOther
        {
            get { return selectedOptionOther; }
            set { Set(() => SelectedOptionOther, ref selectedOptionOther, value); }
        }

        public RuleSetValueType SelectedRuleSetValueType
        {
            get { return ruleSetValueType; }
            set
            {
                // The previous value is captured before Set runs. Assigning the current value
                // again therefore makes last equal the current value, and
                // OnSelectedRuleSetValueType returns early.
                lastRuleSetValueType = ruleSetValueType;
                Set(() => SelectedRuleSetValueType, ref ruleSetValueType, value);
                // The check is queued on the UI dispatcher instead of run inline. The confirmation
                // dialog and any revert then happen after the binding has finished writing the new
                // value.
                DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() => OnSelectedRuleSetValueType()));
            }
        }

        public DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>> SymbolControlTypeList
        {
            get { return symbolControlTypeList; }
            set { Set(() => SymbolControlTypeList, ref symbolControlTypeList, value); }
        }

        /// <summary>
        /// 风控类型标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { Set(() => Title, ref title, value); }
        }

        /// <summary>
        /// Copies the rule's stored state into the view: it resolves the type and template objects
        /// from their codes, ticks the domain entries, thresholds, security types and ranges, and
        /// fills RskRule.Options for symbol-based rules.
        /// </summary>
        public virtual void InitModelToView()
        {
            // The type is looked up in the DataCoach cache by TypeCode. A blank code, or a code
            // with no match, leaves RskType null.
            RskRule.RskType = string.IsNullOrWhiteSpace(RskRule.TypeCode)
                ? null
                :
                    DataCoach.Instance.GetDataList<RskType>()
                        .FirstOrDefault(i => i.TypeCode == RskRule.TypeCode);
            // Templates come from RskTemplateList, which InitProperty has already narrowed to this
            // rule's TypeCode.
            RskRule.RskTemplate = string.IsNullOrWhiteSpace(RskRule.TemplateCode)
                ? null
                : RskTemplateList.FirstOrDefault(i => i.TemplateCode == RskRule.TemplateCode);
            // This step reads ControlDomain directly, so the rule passed in must carry a control
            // domain.
            RuleControlDomain ruleControlDomain = RskRule.ControlDomain;
            if (ruleControlDomain.DomainType == RuleDomainType.Product)
            {
                // Each stored domain value is a ProductID; a value with no matching entry in
                // CsrProductList is skipped without error.
                RuleDomainType = RuleDomainType.Product;
                foreach (int item in ruleControlDomain.DomainValues)
                {
                    var v = CsrProductList.FirstOrDefault(i => item == i.Content.ProductID);
                    if (v != null)
                        v.IsSelected = true;
                }
            }
            else
            {
                // Any domain type other than Product is treated as Account here, and stored values
                // are matched against AccountID.
                RuleDomainType = RuleDomainType.Account;
                foreach (int item in ruleControlDomain.DomainValues)
                {
                    if (CsrAccountList.Any(i => item == i.Content.AccountID))
                    {
                        CsrAccountList.FirstOrDefault(i => item == i.Content.AccountID).IsSelected = true;
                    }
                }
            }


            // The thresholds are copied into a UI collection, so adding or removing thresholds in
            // the editor does not change RskRule.ThresholdSet until ViewToModel.
            RuleThresholdList = RskRule.ThresholdSet.ToDispatcherObservableCollection();
            foreach (SymbolSet symbolSet in RskRule.SymbolSets)
            {
                if (symbolSet.SetType == RuleSetType.Normal)
                {
                    // The backing field is set through Set so the view is notified, but the
                    // property setter is bypassed. Loading a stored value therefore neither
                    // updates lastRuleSetValueType nor queues the confirmation in
                    // OnSelectedRuleSetValueType.
                    Set(() => SelectedRuleSetValueType, ref ruleSetValueType, symbolSet.ValueType);
                    if (symbolSet.ValueType == RuleSetValueType.Category)
                    {
                        IsStandType = true;
                        IsNotStandType = false;
                        // Stored security types are matched to the selector list by code. For
                        // example, a stored TypeCode of "X1" ticks the entry whose Content.Code is
                        // "X1", and codes with no entry are ignored.
                        foreach (RskSecurityType itemType in symbolSet.SecurityTypes)
                        {
                            if (CommonSecurityTypeList.Any(i => itemType.TypeCode == i.Content.Code))
                            {
                                CommonSecurityTypeList.FirstOrDefault(i => itemType.TypeCode == i.Content.Code)
                                    .IsSelected = true;
                            }
                        }
                    }
                    else
                    {
                        IsStandType = false;
                        IsNotStandType = true;
                        // Options is rebuilt from this rule's cached symbol sets of the same set
                        // type. A set whose MdSymbol has no option in ExOptionList is dropped from
                        // the view.
                        RskRule.Options.Clear();
                        foreach (RskSymbolSet set in RskSymbolSetList)
                        {
                            if (set.SetType != symbolSet.SetType)
                            {
                                continue;
                            }
                            EX_Option tempOption = ExOptionList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                            if (tempOption != null)
                            {
                                RskRule.Options.Add(tempOption);
                            }
                        }
                    }
                }
            }

            // Each stored action range ticks its matching entry; ActionRangeList holds every enum
            // value, built in InitProperty.
            foreach (RuleActionRange item in RskRule.ActionRange)
            {
                ActionRangeList.FirstOrDefault(i => i.Content == item).IsSelected = true;
            }

            // The rule's current symbol control type and control type are ticked last, after the
            // template lookup above.
            SymbolControlTypeList.FirstOrDefault(i => i.Content == RskRule.SymbolControlType).IsSelected = true;
            ControlTypeList.FirstOrDefault(i => i.Content == RskRule.ControlType).IsSelected = true;
        }

        /// <summary>
        /// Fills every lookup list from the DataCoach cache, narrowed by the rule's CustomerID and
        /// ProductID and by the user type. The lists start unticked, because InitModelToView ticks
        /// them afterward.
        /// </summary>
        public virtual void InitProperty()
        {
            // Distinct removes duplicates according to RskSymbolSet's own equality.
            AllRskSymbolSetList = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().ToList();
            if (AllRskSymbolSetList != null)
            {
                // RskSymbolSetList holds only this rule's symbol sets, matched on RuleID;
                // InitModelToView rebuilds Options from it.
                RskSymbolSetList = AllRskSymbolSetList.Where(i => i.RuleID == RskRule.RuleID).ToList();
            }

            CsrCustomerList = DataCoach.Instance.GetDataList<CsrCustomer>();
            CsrUserList = DataCoach.Instance.GetDataList<CsrUser>();
            ExOptionList = DataCoach.Instance.GetDataList<EX_Option>();

            // SysAdmin users read custom security types from the DataCoach cache; the branches
            // below this one read them from FullSecurityCustomTypeList instead.
            if (LoginInfo.UserType == UserType.SysAdmin)
            {
                // A ProductID of -1 marks a rule at customer level. Product and account domains
                // are both offered, and the lists cover all of the customer's option accounts.
                if (RskRule.ProductID == -1)
                {
                        CsrProductList = GetProductContainsOptionTradeUnit(RskRule.CustomerID).Select(i =>
                            new SelectorItem<CsrProduct>
                            {
                                Content = i,
                                IsSelected = false
                            }).ToDispatcherObservableCollection();
                        CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>()
                            .Where(i => i.AccountType == AccountType.Option && i.CustomerID == RskRule.CustomerID)
                            .Select(i => new SelectorItem<CsrAccount> { Content = i, IsSelected = false })
                            .ToList();
                        RuleDomainTypeList = (this.Enums<RuleDomainType>().ToList());
                        ExSecurityCustomTypeList = DataCoach.Instance.GetDataList<EX_SecurityCustomType>()
                            .Where(i => i.Scope == RiskScope.COMMON_STOCK && i.CustomerID == RskRule.CustomerID).ToList();
                }
                else
                {
                    // A rule bound to one product gets an empty product list, accounts limited to
                    // that product, and Account as its only domain type.
                    CsrProductList = new DispatcherObservableCollection<SelectorItem<CsrProduct>>();
                    CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>()
                        .Where(
                            i =>
                                i.AccountType == AccountType.Option && i.CustomerID == RskRule.CustomerID &&
                                i.ProductID == RskRule.ProductID).Select(
                            i => new SelectorItem<CsrAccount>
                            {
                                Content = i,
                                IsSelected = false
                            }).ToList();
                    RuleDomainTypeList =
                        (this.Enums<RuleDomainType>().Where(i => i == RuleDomainType.Account).ToList());
                    ExSecurityCustomTypeList = DataCoach.Instance.GetDataList<EX_SecurityCustomType>()
                        .Where(i => i.Scope == RiskScope.COMMON_STOCK && i.CustomerID == RskRule.CustomerID)
                        .ToList();
                }
            }
            else
            {
                // Other users are limited to the rule's customer. Custom types come from the list
                // loaded from the server rather than from the local cache.
                if (RskRule.ProductID == -1)
                {
                    
                        // Products are those that own at least one option account of the customer,
                        // as GetProductContainsOptionTradeUnit finds them.
                        CsrProductList = GetProductContainsOptionTradeUnit(RskRule.CustomerID).Select(
                            i =>
                                new SelectorItem<CsrProduct>
                                {
                                    Content = i,
                                    IsSelected = false
                                }).ToDispatcherObservableCollection();
                        CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>()
                            .Where(
                                i =>
                                    i.AccountType == AccountType.Option &&
                                    i.CustomerID == RskRule.CustomerID).Select(i =>
                                new SelectorItem<CsrAccount>
                                {
                                    Content = i,
                                    IsSelected = false
                                }).ToList();
                        RuleDomainTypeList = (this.Enums<RuleDomainType>().ToList());
                    ExSecurityCustomTypeList = FullSecurityCustomTypeList
                            .Where(i => i.Scope == RiskScope.COMMON_STOCK && i.CustomerID == RskRule.CustomerID).ToList();
                }
                else
                {
                    CsrProductList = new DispatcherObservableCollection<SelectorItem<CsrProduct>>();
                    CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>()
                        .Where(
                            i =>
                                i.AccountType == AccountType.Option &&
                                i.CustomerID == RskRule.CustomerID &&
                                i.ProductID == RskRule.ProductID).Select(
                            i => new SelectorItem<CsrAccount>
                            {
                                Content = i,
                                IsSelected = false
                            }).ToList();
                    // As in the SysAdmin branch, a product-bound rule offers only the Account
                    // domain.
                    RuleDomainTypeList =
                        (this.Enums<RuleDomainType>().Where(i => i == RuleDomainType.Account).ToList());
                    ExSecurityCustomTypeList = FullSecurityCustomTypeList
                        .Where(i => i.Scope == RiskScope.COMMON_STOCK && i.CustomerID == RskRule.CustomerID)
                        .ToList();
                }
            }


            ExOptionTypeList = DataCoach.Instance.GetDataList<EX_OptionType>();
            // Only templates whose TypeCode equals the rule's TypeCode are offered, sorted by
            // TemplateCode; InitModelToView resolves RskRule.RskTemplate from this list.
            RskTemplateList = DataCoach.Instance.GetDataList<RskTemplate>().Where(i => i.TypeCode == RskRule.TypeCode)
                .OrderBy(i => i.TemplateCode).ToList();

            // Option types become common security types: the code is the numeric OptionTypeCode as
            // text, CustomerID is -1, and the source is Common.
            List<CommonSecurityType> exOptionType = ExOptionTypeList.ConvertAll(i => new CommonSecurityType
            {
                Code = i.OptionTypeCode.ToString(),
                Name = i.OptionTypeName,
                SortCode = i.SortCode,
                CustomerID = -1,
                SecurityTypeSource = SecurityTypeSource.Common
            });
            // Custom types keep their own customer ID and are marked Custom. ViewToModel stores
            // that source with each ticked type code.
            List<CommonSecurityType> exSecurityCustomType = ExSecurityCustomTypeList.ConvertAll(i =>
                new CommonSecurityType
                {
                    Code = i.CustomTypeCode,
                    Name = i.CustomTypeName,
                    SortCode = i.SortCode,
                    CustomerID = i.CustomerID,
                    SecurityTypeSource = SecurityTypeSource.Custom
                });
            // Common types are added ahead of custom types, so option types come first in the
            // selector. AddRange appends to the existing list rather than replacing it.
            CommonSecurityTypeList.AddRange(exOptionType.ConvertAll(i => new SelectorItem<CommonSecurityType>
            {
                Content = i,
                IsSelected = false
            }));
            CommonSecurityTypeList.AddRange(exSecurityCustomType.ConvertAll(i => new SelectorItem<CommonSecurityType>
            {
                Content = i,
                IsSelected = false
            }));
            // The black list is a JSON deep copy, so it holds its own SelectorItem objects.
            // Ticking an entry in one list leaves the other list unchanged.
            CommonSecurityTypeBlackList = CommonSecurityTypeList.DeepCloneJson();

            //规则范围适用范围
            ActionRangeList = (this.Enums<RuleActionRange>()).Select(i => new SelectorItem<RuleActionRange>
            {
                Content = i,
                IsSelected = false
            }).ToList();
            //规则范围控制
            ControlTypeList = (this.Enums<RuleControlType>()).Select(i => new SelectorItem<RuleControlType>
            {
                Content = i,
                IsSelected = false
            }).ToList();
            //证券标的限定类型
            SymbolControlTypeList = (this.Enums<RuleSymbolControlType>()).Select(
                i => new SelectorEnableItem<RuleSymbolControlType>
                {
                    Content = i,
                    IsSelected = RskRule.RskTemplate != null && RskRule.RskTemplate.CalType.ToString() == i.ToString(),
                    IsEnabled = RskRule.RskTemplate != null && RskRule.RskTemplate.CalType == RuleCalType.Select
                }).ToDispatcherObservableCollection();

            RuleSetValueTypeList = this.Enums<RuleSetValueType>().ToList();
        }

        /// <summary>
        /// Applies a server-confirmed symbol set change to the rule's option lists. The option to
        /// add or remove is taken from the editor's current picker and selection, not from obj, so
        /// those must still hold the values the request was sent with.
        /// </summary>
        public void OnSymBolSet(RskSymbolSet obj, DataOp? oper)
        {
            if (obj == null)
            {
                // A null event payload is ignored. A null operation matches neither branch below,
                // so it changes nothing either.
                return;
            }
            switch (obj.SetType)
            {
                // Normal and Black sets share RskRule.Options, while White sets use
                // RskRule.OptionsOther, matching DoAddSymbol and DoDeleteSymbol.
                case RuleSetType.Normal:
                case RuleSetType.Black:
                    if (oper == DataOp.ADD)
                    {
                        RskRule.Options.Add(this.Option);
                    }
                    else if (oper == DataOp.DEL)
                    {
                        RskRule.Options.Remove(this.SelectedOption);
                    }
                    break;
                case RuleSetType.White:
                    if (oper == DataOp.ADD)
                    {
                        RskRule.OptionsOther.Add(this.OptionOther);
                    }
                    else if (oper == DataOp.DEL)
                    {
                        RskRule.OptionsOther.Remove(this.SelectedOptionOther);
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the editor's selections back into RskRule: customer, template code, control
        /// domain, thresholds, the Normal symbol set, action ranges, control type and symbol
        /// control type. DoSave calls it only after CheckData passes.
        /// </summary>
        public virtual void ViewToModel()
        {
            if (RskRule.CsrCustomer != null)
            {
                // A chosen customer object overrides the stored CustomerID; without one, the
                // existing ID stays.
                RskRule.CustomerID = RskRule.CsrCustomer.CustomerID;
            }
            // Only the template's code is stored on the rule; InitModelToView resolves the object
            // again from this code.
            RskRule.TemplateCode = RskRule.RskTemplate.TemplateCode;
            RuleControlDomain ruleControlDomain = new RuleControlDomain();
            List<int> domainValue = new List<int>();
            // IsProduct and IsAccount are exclusive, so at most one branch fills domainValue. For
            // example, ticking products 3 and 7 gives DomainType Product with DomainValues [3, 7].
            if (IsProduct)
            {
                ruleControlDomain.DomainType = RuleDomainType.Product;
                foreach (SelectorItem<CsrProduct> item in CsrProductList)
                {
                    if (item.IsSelected)
                    {
                        domainValue.Add(item.Content.ProductID);
                    }
                }
                ruleControlDomain.DomainValues = domainValue;
            }
            if (IsAccount)
            {
                ruleControlDomain.DomainType = RuleDomainType.Account;
                foreach (SelectorItem<CsrAccount> item in CsrAccountList)
                {
                    if (item.IsSelected)
                    {
                        domainValue.Add(item.Content.AccountID);
                    }
                }
                ruleControlDomain.DomainValues = domainValue;
            }
            // A new RuleControlDomain replaces the old one, so values that are no longer ticked
            // are dropped.
            RskRule.ControlDomain = ruleControlDomain;

            RskRule.ThresholdSet = RuleThresholdList.ToList();
            // Rules with TypeCode "SO" skip the Normal symbol set here; their SymbolSets are left
            // as they are.
            if (RskRule.TypeCode != "SO")
            {
                // With no Normal set present, one is created. In category mode it gets the ticked
                // security types; in symbol mode its SecurityTypes stay empty, because the symbols
                // are held in RskRule.Options.
                if (!RskRule.SymbolSets.Any(i => i.SetType == RuleSetType.Normal))
                {
                    SymbolSet symbolSet = new SymbolSet
                    {
                        SetType = RuleSetType.Normal,
                        ValueType = IsStandType ? RuleSetValueType.Category : RuleSetValueType.Symbols,
                        AccountType = RuleSymbolSetType.Stock
                    };
                    if (symbolSet.ValueType == RuleSetValueType.Category)
                    {
                        foreach (SelectorItem<CommonSecurityType> item in CommonSecurityTypeList)
                        {
                            if (item.IsSelected)
                            {
                                symbolSet.SecurityTypes.Add(new RskSecurityType
                                {
                                    TypeCode = item.Content.Code,
                                    Source = item.Content.SecurityTypeSource
                                });
                            }
                        }
                    }
                    RskRule.SymbolSets.Add(symbolSet);
                }
                else
                {
                    // An existing Normal set is updated in place. Its old security types are
                    // cleared first, so unticked types drop out, and switching to symbol mode
                    // leaves the list empty.
                    SymbolSet symbolSet =
                        RskRule.SymbolSets.FirstOrDefault(i => i.SetType == RuleSetType.Normal);
                    symbolSet.ValueType = IsStandType ? RuleSetValueType.Category : RuleSetValueType.Symbols;
                    symbolSet.SecurityTypes.Clear();
                    symbolSet.AccountType = RuleSymbolSetType.Stock;
                    if (IsStandType)
                    {
                        foreach (SelectorItem<CommonSecurityType> item in CommonSecurityTypeList)
                        {
                            if (item.IsSelected)
                            {
                                symbolSet.SecurityTypes.Add(new RskSecurityType
                                {
                                    TypeCode = item.Content.Code,
                                    Source = item.Content.SecurityTypeSource
                                });
                            }
                        }
                    }
                }
            }


            // Action ranges are rebuilt from scratch from the ticked entries.
            RskRule.ActionRange.Clear();
            foreach (SelectorItem<RuleActionRange> item in ActionRangeList)
            {
                if (item.IsSelected)
                {
                    RskRule.ActionRange.Add(item.Content);
                }
            }
            RskRule.ControlType = ControlTypeList.FirstOrDefault(i => i.IsSelected).Content;
            // When no symbol control type is ticked, the rule falls back to Option.
            RskRule.SymbolControlType =
                SymbolControlTypeList.FirstOrDefault(i => i.IsSelected) == null
                    ? RuleSymbolControlType.Option
                    : SymbolControlTypeList.FirstOrDefault(i => i.IsSelected).Content;
        }

        /// <summary>
        /// Adds the picked option to the Normal or Black list, or to the White list. A rule with a
        /// RuleID is updated on the server and waits for OnSymBolSet; an unsaved rule changes in
        /// memory only.
        /// </summary>
        private void DoAddSymbol(RuleSetType ruleSetType)
        {
            switch (ruleSetType)
            {
                case RuleSetType.Normal:
                case RuleSetType.Black:
                    // Duplicates are detected by MdSymbol. A second add of the same symbol shows a
                    // message and sends nothing.
                    if (RskRule.Options.Any(i => i.MdSymbol == Option.MdSymbol))
                    {
                        Toast.Show("已经添加相同[证券标的],添加失败!");
                        return;
                    }
                    // A RuleID of 0 means the rule has not been saved, so the option is only added
                    // locally and goes out when the rule itself is saved.
                    if (RskRule.RuleID != 0)
                        HttpChannel.AddRskSymbolSet(new RskSymbolSet
                        {
                            CustomerID = RskRule.CustomerID,
                            RuleID = RskRule.RuleID,
                            SetType = ruleSetType,
                            MdSymbol = Option.MdSymbol
                        });
                    else
                        RskRule.Options.Add(Option);
                    break;
                case RuleSetType.White:
                    if (RskRule.OptionsOther.Any(i => i.MdSymbol == OptionOther.MdSymbol))
                    {
                        Toast.Show("已经添加相同[证券标的],添加失败!");
                        return;
                    }
                    if (RskRule.RuleID != 0)
                        HttpChannel.AddRskSymbolSet(new RskSymbolSet
                        {
                            CustomerID = RskRule.CustomerID,
                            RuleID = RskRule.RuleID,
                            SetType = ruleSetType,
                            MdSymbol = OptionOther.MdSymbol
                        });
                    else
                        RskRule.OptionsOther.Add(OptionOther);
                    break;
            }
        }

        /// <summary>
        /// The threshold dialog returns null when it is cancelled, and then nothing is added.
        /// </summary>
        private void DoAddThreshold(RuleThreshold item)
        {
            RuleThreshold ruleThreshold = WinEditorThreshold.Show(item, EditorType.Add);
            if (ruleThreshold != null)
            {
                RuleThresholdList.Add(ruleThreshold);
            }
        }

        private void DoCancel(Window win)
        {
            // Setting DialogResult on a window shown as a dialog closes it and reports false to
            // the caller.
            win.DialogResult = false;
        }

        /// <summary>
        /// Removes the selected option locally, matched by MdSymbol, and for a saved rule also
        /// deletes the matching cached symbol set on the server.
        /// </summary>
        private void DoDeleteSymbol(RuleSetType ruleSetType)
        {
            EX_Option tempOption = new EX_Option();
            switch (ruleSetType)
            {
                case RuleSetType.Normal:
                case RuleSetType.Black:
                    tempOption = RskRule.Options.FirstOrDefault(i => i.MdSymbol == SelectedOption.MdSymbol);
                    RskRule.Options.Remove(tempOption);
                    break;
                case RuleSetType.White:
                    tempOption = RskRule.OptionsOther.FirstOrDefault(i => i.MdSymbol == SelectedOptionOther.MdSymbol);
                    RskRule.OptionsOther.Remove(tempOption);
                    break;
            }

            // The server delete needs a cached set whose symbol, RuleID, CustomerID and set type
            // all match. When no such set is found, the local removal stands alone.
            if (RskRule.RuleID != 0 && tempOption != null)
            {
                RskSymbolSet rskSymbolSet = DataCoach.Instance.GetDataList<RskSymbolSet>().FirstOrDefault(
                    i =>
                        i.MdSymbol == tempOption.MdSymbol && i.RuleID == RskRule.RuleID &&
                        i.CustomerID == RskRule.CustomerID &&
                        i.SetType == ruleSetType);
                if (rskSymbolSet != null)
                {
                    HttpChannel.DeleteRskSymbolSet(rskSymbolSet);
                }
            }
        }

        private void DoDeleteThreshold(RuleThreshold item)
        {
            RuleThresholdList.Remove(item);
        }

        /// <summary>
        /// ModifyThresholdCommand passes a JSON clone of the selected threshold, so a cancelled
        /// dialog leaves the original untouched. The index is taken from the selected original, not
        /// the clone.
        /// </summary>
        private void DoModifyThreshold(RuleThreshold item)
        {
            int index = RuleThresholdList.IndexOf(RuleThreshold);
            item = WinEditorThreshold.Show(item, EditorType.Modify);
            if (item != null)
            {
                // The edited copy replaces the original at the same position. For example, with
                // [A, B, C] and B selected at index 1, the result is [A, B', C].
                RuleThresholdList.Remove(RuleThreshold);
                RuleThresholdList.Insert(index, item);
            }
        }

        /// <summary>
        /// Supplies one page of the option picker's list. Options match when the filter is empty or
        /// appears in MdSymbol or PinYin, and pageNum counts from zero.
        /// </summary>
        private IList DoOptionCallBack(string filter, int pageNum, int pageSize)
        {
            // Results are ordered by the filter's position in MdSymbol, then in PinYin, then by
            // MdSymbol. IndexOf returns -1 when the filter is absent, so options matched only
            // through PinYin sort first; an empty filter gives 0 for every option, so the order
            // falls to MdSymbol. With pageNum 2 and pageSize 20, items 40 through 59 are returned.
            return
                ExOptionList.Where(
                        i => filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter))
                    .OrderBy(i => i.MdSymbol.IndexOf(filter)).ThenBy(i => i.PinYin.IndexOf(filter))
                    .ThenBy(i => i.MdSymbol)
                    .Skip(pageNum * pageSize)
                    .Take(pageSize).ToList();
        }

        /// <summary>
        /// Validation runs on the rule before the view is copied into it, so CheckData sees the
        /// rule as bound by the window, not the ticked lists.
        /// </summary>
        private void DoSave(Window win)
        {
            string strCheckData = CheckData(RskRule);
            if (!strCheckData.IsEmpty())
            {
                Toast.Show(strCheckData);
                return;
            }

            ViewToModel();
            // DialogResult true closes the dialog and reports success to the caller, which reads
            // the updated RskRule.
            win.DialogResult = true;
        }

        /// <summary>
        /// Returns the product of each of the customer's option accounts, one entry per matching
        /// account, in account order; accounts whose product is not cached are skipped.
        /// </summary>
        private List<CsrProduct> GetProductContainsOptionTradeUnit(int customerId)
        {
            var accounts = DataCoach.Instance.GetDataList<CsrAccount>();
            // An empty or missing account cache returns an empty list without reading the
            // products.
            if (accounts.IsNullOrEmpty())
            {
                return new List<CsrProduct>();
            }
            else
            {
                accounts = accounts.Where(x => x.CustomerID == customerId && x.AccountType == AccountType.Option).ToList();
                var products = new List<CsrProduct>();
                var allProducts = DataCoach.Instance.GetDataList<CsrProduct>();
                foreach (var item in accounts)
                {
                    var product = allProducts.FirstOrDefault(x => x.ProductID == item.ProductID);
                    if (product != null)
                    {
                        products.Add(product);
                    }
                }
                return products;
            }
        }

        /// <summary>
        /// Creates every command. The CanExecute lambdas keep the add and delete actions disabled
        /// until the option or threshold they act on is set.
        /// </summary>
        private void InitCommand()
        {
            AddSymbolCommand = new RelayCommand<RuleSetType>(
                i => DoAddSymbol(i),
                i =>
                {
                    // Normal and Black need a picked Option and White needs OptionOther; any other
                    // set type is always allowed.
                    switch (i)
                    {
                        case RuleSetType.Normal:
                        case RuleSetType.Black:
                            return Option != null;
                        case RuleSetType.White:
                            return OptionOther != null;
                    }
                    return true;
                });

            DeleteSymbolCommand = new RelayCommand<RuleSetType>(
                i => DoDeleteSymbol(i),
                i =>
                {
                    switch (i)
                    {
                        case RuleSetType.Normal:
                        case RuleSetType.Black:
                            return SelectedOption != null;
                        case RuleSetType.White:
                            return SelectedOptionOther != null; ;
                    }
                    return true;
                });

            AddThresholdCommand = new RelayCommand(
                () => DoAddThreshold(new RuleThreshold()));

            // The clone is made before the dialog opens, so the list still holds the original
            // while the user edits.
            ModifyThresholdCommand = new RelayCommand(
                () => DoModifyThreshold(RuleThreshold.DeepCloneJson()),
                () => RuleThreshold != null);

            DeleteThresholdCommand = new RelayCommand(
                () => DoDeleteThreshold(RuleThreshold),
                () => RuleThreshold != null);

            OptionCallBack = new CallBackCommand(DoOptionCallBack);
            SaveCommand = new RelayCommand<Window>(DoSave);
            CancelCommand = new RelayCommand<Window>(DoCancel);
            // Adds or replaces the joint or mutex rule of the given type. The chosen rule's ID
            // goes into UnionRule or MutexRule, and a display entry goes into
            // JointMutexRskRuleList.
            AddJointMutexRuleCommand = new RelayCommand<JointMutexType>(i =>
            {
                // Only one entry of each type is allowed; a second one is refused with a message
                // before the dialog opens.
                if (RskRule.AssociationProperty.JointMutexRskRuleList.Any(j => j.JointMutexType == i))
                {
                    Toast.Show("已设置有[" + i.GetDescription() + "]风控，不能重复设置");
                    return;
                }

                RskRule rskRule =
                    WinEditorJointMutexRule.Show(RskRule,
                        RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault(j => j.JointMutexType == i)
                            ?.RskRule,
                        i);
                // A null result means the rule dialog was cancelled, so the rule stays unchanged.
                if (rskRule == null)
                {
                    return;
                }
                if (i == JointMutexType.Mutex)
                {
                    // MutexRule stores the chosen rule's ID, which InitRuleAssociation reads back
                    // when an editor is opened again.
                    RskRule.AssociationProperty.MutexRule = rskRule.RuleID;
                    JointMutexRskRule t =
                        RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault(j => j.JointMutexType == i);
                    if (t != null)
                    {
                        t.RskRule = rskRule;
                    }
                    else
                    {
                        RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(i, rskRule));
                    }
                }

                if (i == JointMutexType.Joint)
                {
                    // UnionRule holds the joint rule's ID, as MutexRule does for the mutex type.
                    RskRule.AssociationProperty.UnionRule = rskRule.RuleID;

                    JointMutexRskRule t =
                        RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault(j => j.JointMutexType == i);
                    if (t != null)
                    {
                        t.RskRule = rskRule;
                    }
                    else
                    {
                        RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(i, rskRule));
                    }
                }
            });

            // Deleting resets the stored ID to 0, which InitRuleAssociation treats as no link, and
            // then removes the list entry matched by type and rule ID. The ?. operators let an
            // entry whose rule was not found in the cache be deleted too.
            DeleteJointMutualCommand = new RelayCommand(() =>
            {
                switch (SelectedJointMutexRskRule.JointMutexType)
                {
                    case JointMutexType.Joint:
                        RskRule.AssociationProperty.UnionRule = 0;
                        break;
                    case JointMutexType.Mutex:
                        RskRule.AssociationProperty.MutexRule = 0;
                        break;
                }
                RskRule.AssociationProperty.JointMutexRskRuleList.Remove(
                    RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault(
                        i =>
                            i.JointMutexType == SelectedJointMutexRskRule.JointMutexType &&
                            i.RskRule?.RuleID == SelectedJointMutexRskRule.RskRule?.RuleID));
            }, () => SelectedJointMutexRskRule != null);
        }

        /// <summary>
        /// Builds the display list of linked rules from the stored IDs. It runs before the lists
        /// are built, and only IDs greater than 0 produce entries.
        /// </summary>
        private void InitRuleAssociation()
        {
            var allRskRules = DataCoach.Instance.GetDataList<RskRule>();
            if (RskRule.AssociationProperty.MutexRule > 0)
            {
                // An entry is added only when none of that type exists yet, so running this again
                // on the same rule adds nothing twice. The linked rule is looked up in the
                // DataCoach cache and is null when not cached.
                if (!RskRule.AssociationProperty.JointMutexRskRuleList.Any(i => i.JointMutexType == JointMutexType.Mutex))
                {
                    RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(JointMutexType.Mutex,
                        allRskRules.FirstOrDefault(i => i.RuleID == RskRule.AssociationProperty.MutexRule)));
                }
            }
            if (RskRule.AssociationProperty.UnionRule > 0)
            {
                if (!RskRule.AssociationProperty.JointMutexRskRuleList.Any(i => i.JointMutexType == JointMutexType.Joint))
                {
                    RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(JointMutexType.Joint,
                        allRskRules.FirstOrDefault(i => i.RuleID == RskRule.AssociationProperty.UnionRule)));
                }
            }
        }

        /// <summary>
        /// Replaces the whole custom-type list with the server's response. A response that comes
        /// after InitProperty built the selector lists from the still empty list adds the
        /// customer's custom types to them, ticked as the rule's sets store them.
        /// </summary>
        private void OnFullSecurityCustomType(List<FullSecurityCustomType> obj)
        {
            // The list is cleared and refilled rather than replaced, so InitProperty, which
            // filters this same instance, reads the reply if it ran first.
            this.FullSecurityCustomTypeList.Clear();
            this.FullSecurityCustomTypeList.AddRange(obj);
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // Before InitProperty the selector list is empty, and InitProperty reads the
                // custom types itself.
                if (CommonSecurityTypeList.Count == 0 || CommonSecurityTypeList.Any(i => i.Content.SecurityTypeSource == SecurityTypeSource.Custom))
                    return;
                // Uses the same customer and COMMON_STOCK filter as InitProperty, so the merged
                // entries match what InitProperty would have built.
                ExSecurityCustomTypeList = FullSecurityCustomTypeList
                    .Where(i => i.Scope == RiskScope.COMMON_STOCK && i.CustomerID == RskRule.CustomerID).ToList();
                List<CommonSecurityType> exSecurityCustomType = ExSecurityCustomTypeList.ConvertAll(i =>
                    new CommonSecurityType
                    {
                        Code = i.CustomTypeCode,
                        Name = i.CustomTypeName,
                        SortCode = i.SortCode,
                        CustomerID = i.CustomerID,
                        SecurityTypeSource = SecurityTypeSource.Custom
                    });
                // Ticked as InitModelToView ticks them: the Normal set's types in the content
                // list, the White set's in the black list.
                Func<CommonSecurityType, RuleSetType, bool> isStored = (type, setType) => RskRule.SymbolSets.Any(set =>
                    set.SetType == setType && set.ValueType == RuleSetValueType.Category && set.SecurityTypes.Any(t => t.TypeCode == type.Code));
                // New lists, so that the bound list boxes show the added items.
                CommonSecurityTypeList = CommonSecurityTypeList.Concat(exSecurityCustomType.ConvertAll(i =>
                    new SelectorItem<CommonSecurityType> { Content = i, IsSelected = isStored(i, RuleSetType.Normal) })).ToList();
                CommonSecurityTypeBlackList = CommonSecurityTypeBlackList.Concat(exSecurityCustomType.ConvertAll(i =>
                    new SelectorItem<CommonSecurityType> { Content = i, IsSelected = isStored(i, RuleSetType.White) })).ToList();
                RaisePropertyChanged(() => CommonSecurityTypeList);
                RaisePropertyChanged(() => CommonSecurityTypeBlackList);
            });
        }
        /// <summary>
        /// Runs on the dispatcher after SelectedRuleSetValueType changes. It asks for confirmation
        /// before discarding a non-empty set, then switches between the category and symbol views.
        /// </summary>
        private void OnSelectedRuleSetValueType()
        {
            // A repeated value, or one loaded through InitModelToView's direct field write, ends
            // here without a dialog.
            if (ruleSetValueType == lastRuleSetValueType)
            {
                return;
            }
            // Confirmation is needed only when a security type is ticked or options are present;
            // otherwise the view switches at once.
            if (CommonSecurityTypeList.Any(i => i.IsSelected) || !RskRule.Options.IsEmpty())
            {
                if (MessageBoxEx.Show("当前集合不为空,是否确认切换,切换后当前集合清空？", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    CommonSecurityTypeList.ForEach(i => i.IsSelected = false);
                    // For a saved rule, each option's cached symbol set that is not a White set is
                    // deleted on the server. An unsaved rule only needs the local clear below.
                    if (!IsAddRule)
                    {
                        foreach (var item in RskRule.Options)
                        {
                            var set = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().FirstOrDefault(i => i.MdSymbol == item.MdSymbol && i.RuleID == RskRule.RuleID && i.CustomerID == RskRule.CustomerID && i.SetType != RuleSetType.White);
                            if (set != null)
                            {
                                HttpChannel.DeleteRskSymbolSet(set);
                            }
                        }
                    }
                    RskRule.Options.Clear();
                }
                else
                {
                    // On cancel, the field is restored directly, not through the setter, so no
                    // second check is queued. Raising PropertyChanged makes the bound combo box
                    // show the old value again.
                    ruleSetValueType = lastRuleSetValueType;
                    RaisePropertyChanged(() => SelectedRuleSetValueType);
                }
            }
            // The view flags follow the final value, which is the reverted one when the user
            // cancelled.
            switch (ruleSetValueType)
            {
                case RuleSetValueType.Category:
                    IsStandType = true;
                    IsNotStandType = false;
                    break;
                case RuleSetValueType.Symbols:
                    IsStandType = false;
                    IsNotStandType = true;
                    break;
            }
        }

        /// <summary>
        /// Re-ticks the symbol control types when the rule's template changes, using the same name
        /// match and Select rule as InitProperty.
        /// </summary>
        private void RskRule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "RskTemplate":
                    SymbolControlTypeList.ForEach(i =>
                    {
                        i.IsSelected = RskRule.RskTemplate != null && RskRule.RskTemplate.CalType.ToString() == i.Content.ToString();
                        i.IsEnabled = RskRule.RskTemplate != null && RskRule.RskTemplate.CalType == RuleCalType.Select;
                    });
                    // When no entry matches the new template, the rule's current SymbolControlType
                    // is ticked, so one choice stays selected.
                    if (SymbolControlTypeList.All(x => !x.IsSelected))
                        SymbolControlTypeList.FirstOrDefault(i => i.Content == RskRule.SymbolControlType).IsSelected = true;
                    break;
            }
        }

        private void WindowBase_Closed(object sender, EventArgs e)
        {
            // Only the RskSymbolSet subscription made in the constructor is removed here.
            DataCoach.Instance.UnSubSingleEvent<RskSymbolSet>(OnSymBolSet);
        }
    }
}
