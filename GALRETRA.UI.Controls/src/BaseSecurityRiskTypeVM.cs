/*
 * Drives a risk-rule editor dialog: it loads cached lookup data, maps an existing RskRule onto
 * selectable lists, and writes those selections back into the same RskRule when the user saves.
 * The constructor's order matters: it attaches to the rule, resolves joint and mutex associations,
 * subscribes to symbol-set notifications, creates the commands, fills the lookup lists in
 * InitProperty, and only then marks selections in InitModelToView. commonSecurityTypes holds the
 * very list instance behind CommonSecurityTypeList, so ticks made in the UI are what RuleSetValid,
 * SetCommonTypeSelecter and ViewToModelAddSecurityTypes read. Saving calls the abstract CheckData
 * first, and ViewToModel runs only when it returns an empty message. Switching the set value type
 * is posted to the dispatcher and may clear selections and delete stored symbol sets.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Subclasses supply RuleSetType and CheckData; the rest of the editing, mapping and command
    /// logic is shared here.
    /// </summary>
    public abstract class BaseSecurityRiskTypeVM : BaseViewModel
    {
        /// <summary>
        /// 新增规则集的窗体打开前的规则集值类型
        /// </summary>
        protected RuleSetValueType RuleSetValueType;
        /// <summary>
        /// 组合证券类型集
        /// </summary>
        protected readonly List<List<SelectorItem<CommonSecurityType>>> commonSecurityTypes = new List<List<SelectorItem<CommonSecurityType>>>();
        /// <summary>
        /// 界面展示元素集合
        /// </summary>
        private List<SelectorItem<CommonSecurityType>> commonSecurityTypeList;
        /// <summary>
        /// Filled with one unselected entry per RuleActionRange value in InitProperty;
        /// InitModelToView ticks the rule's ranges and ViewToModel copies the ticked ones back.
        /// </summary>
        private List<SelectorItem<RuleActionRange>> actionRangeList = new List<SelectorItem<RuleActionRange>>();
        /// <summary>
        /// Starts empty and is replaced in InitProperty; it stays empty when the rule has a
        /// ProductID other than -1, because only account domains are offered then.
        /// </summary>
        private DispatcherObservableCollection<SelectorItem<CsrProduct>> csrProductList = new DispatcherObservableCollection<SelectorItem<CsrProduct>>();
        /// <summary>
        /// Set only through the RuleDomainType setter, together with isProduct.
        /// </summary>
        private bool isAccount;
        private bool isComboBoxEnabled;
        private bool isModifyType;
        /// <summary>
        /// 是否是产品风控
        /// </summary>
        private bool isProduct = true;
        /// <summary>
        /// Category (rule-set) mode is the default; every shown assignment sets this flag and
        /// isNotStandType as an opposite pair.
        /// </summary>
        private bool isStandType = true;
        /// <summary>
        /// Symbols mode flag, always the opposite of isStandType in the shown assignments.
        /// </summary>
        private bool isNotStandType ;

        /// <summary>
        /// Holds the value type from before the last change, so OnSelectedRuleSetValueType can
        /// detect a real switch and restore it when the user cancels.
        /// </summary>
        private RuleSetValueType lastRuleSetValueType;
        /// <summary>
        /// 后期可根据策略风控类型获取不同的编辑器类型
        /// </summary>
        public abstract RuleSetType RuleSetType { get; }
        /// <summary>
        /// 检查风控数据，返回提示信息
        /// </summary>
        public abstract string CheckData(RskRule rskRule);
        /// <summary>
        /// The rule being edited; it is changed in place, so the caller sees the results after the
        /// dialog closes.
        /// </summary>
        private RskRule rskRule;
        private RuleDomainType ruleDomainType;
        private RuleThreshold ruleThreshold;
        /// <summary>
        /// Working copy of the rule's thresholds; ViewToModel writes it back to
        /// RskRule.ThresholdSet.
        /// </summary>
        private DispatcherObservableCollection<RuleThreshold> ruleThresholdList = new DispatcherObservableCollection<RuleThreshold>();
        /// <summary>
        /// Items are selected and enabled according to the rule template's CalType, both in
        /// InitProperty and in RskRule_PropertyChanged.
        /// </summary>
        private DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>> symbolControlTypeList = new DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>>();
        /// <summary>
        /// The joint or mutex entry chosen in the list; DeleteJointMutualCommand can execute only
        /// while it is non-null.
        /// </summary>
        private JointMutexRskRule selectedJointMutexRskRule;
        /// <summary>
        /// Row picked in the Normal stock list; DoDeleteSymbol and OnSymBolSet remove this one.
        /// </summary>
        private EX_Stock selectedStock;
        /// <summary>
        /// Row picked in the White stock list, used the same way as selectedStock.
        /// </summary>
        private EX_Stock selectedStockOther;
        /// <summary>
        /// Candidate stock picked for adding to the Normal list; AddSymbolCommand is enabled only
        /// while it is non-null.
        /// </summary>
        private EX_Stock stock;
        /// <summary>
        /// Candidate stock for the White list, used the same way as stock.
        /// </summary>
        private EX_Stock stockOther;
        private string title;
        /// <summary>
        /// 用以判定风控类别以及初始化界面状态
        /// </summary>
        public BaseSecurityRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType)
        {
            // A 为当前页面是否为修改类型
            IsModifyType = rskRuleEditorType == RskRuleEditorType.Add;
            // True only for the Add editor type; it also decides whether
            // OnSelectedRuleSetValueType deletes symbol sets on the server.
            IsAddRule = rskRuleEditorType == RskRuleEditorType.Add;
            // Selection controls can be edited only while a new rule is being added.
            IsComboBoxEnabled = IsAddRule;

            // Going through the property attaches RskRule_PropertyChanged; later steps read
            // RskRule, so it has to be assigned first.
            RskRule = rskRule;
            // B 初始化交集并集 待观众的ruleid生成后，可转变关联关系
            InitRuleAssociation();
            // OnSymBolSet applies symbol-set add and delete notifications to the local stock
            // lists; WindowBase_Closed removes this subscription.
            DataCoach.Instance.SubSingleEvent<RskSymbolSet>(OnSymBolSet);
            if (Structs.LoginInfo.UserType == UserType.Trade)
            {
                // Cast needs each cached FullSecurityCustomType to be an EX_SecurityCustomType,
                // otherwise ToList throws InvalidCastException.
                FullSecurityCustomTypeList = DataCoach.Instance.GetDataList<FullSecurityCustomType>().Cast<EX_SecurityCustomType>().ToList();
            }
            // 5 初始化命令
            InitCommand();
            // Pairs the subscription at the start of the constructor with an unsubscription when
            // the window closes.
            windowBase.Closed += WindowBase_Closed;
            // Registers the list by reference before InitProperty fills it, so the items appended
            // later are visible through commonSecurityTypes.
            commonSecurityTypes.Add(CommonSecurityTypeList);
            // Lookup lists must exist before InitModelToView marks selections in them; with the
            // lists still empty, FirstOrDefault returns null and setting IsSelected would throw.
            InitProperty();
            // Runs last, because it resolves the template and marks selections among the lists
            // built above.
            InitModelToView();
        }
        public List<SelectorItem<RuleActionRange>> ActionRangeList
        {
            get { return actionRangeList; }
            // Replacing the list raises change notification; InitModelToView and ViewToModel only
            // toggle IsSelected on its items.
            set { Set(() => ActionRangeList, ref actionRangeList, value); }
        }
        /// <summary>
        /// 添加交集并集风控命令
        /// </summary>
        public RelayCommand<JointMutexType> AddJointMutexRuleCommand { get; set; }
        /// <summary>
        /// 添加风控类别中的证券类型
        /// </summary>
        public RelayCommand<RuleSetType> AddSymbolCommand { get; set; }
        /// <summary>
        /// 增加阈值命令
        /// </summary>
        public RelayCommand AddThresholdCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        /// <summary>
        /// 界面展示元素集合
        /// </summary>
        public List<SelectorItem<CommonSecurityType>> CommonSecurityTypeList
        {
            // Created lazily so the constructor can register a non-null instance in
            // commonSecurityTypes even before InitProperty runs.
            get
            {
                if (commonSecurityTypeList == null)
                {
                    commonSecurityTypeList = new List<SelectorItem<CommonSecurityType>>();
                }
                return commonSecurityTypeList;
            }
            // Assigning a new list here does not update commonSecurityTypes, which keeps the
            // instance registered in the constructor.
            set { Set(() => CommonSecurityTypeList, ref commonSecurityTypeList, value); }
        }

        public DispatcherObservableCollection<SelectorItem<CsrProduct>> CsrProductList
        {
            get { return csrProductList; }
            // The products selected here become DomainValues in ViewToModel when the domain is
            // Product.
            set { Set(() => CsrProductList, ref csrProductList, value); }
        }

        /// <summary>
        /// 删除交集并集风控命令
        /// </summary>
        public RelayCommand DeleteJointMutualCommand { get; set; }
        /// <summary>
        /// 删除风控元素中的证券类型
        /// </summary>
        public RelayCommand<RuleSetType> DeleteSymbolCommand { get; set; }
        /// <summary>
        /// 删除阈值命令
        /// </summary>
        public RelayCommand DeleteThresholdCommand { get; set; }

        /// <summary>
        /// 是否是资金账户
        /// </summary>
        public bool IsAccount
        {
            get { return isAccount; }
            // Driven by the RuleDomainType setter; ViewToModel checks it to build an Account
            // domain.
            set { Set(() => IsAccount, ref isAccount, value); }
        }
        /// <summary>
        /// Plain auto-property without change notification; it is set once in the constructor.
        /// </summary>
        public bool IsAddRule { get; set; }
        /// <summary>
        /// 是否可选控件可用
        /// </summary>
        public bool IsComboBoxEnabled
        {
            get { return isComboBoxEnabled; }
            set { Set(() => IsComboBoxEnabled, ref isComboBoxEnabled, value); }
        }
        /// <summary>
        /// 是否是修改
        /// </summary>
        public bool IsModifyType
        {
            get { return isModifyType; }
            // Bound editing flag that raises change notification.
            set { Set(() => IsModifyType, ref isModifyType, value); }
        }
        /// <summary>
        /// 布尔表达式集合触发
        /// </summary>
        public bool IsNotStandType
        {
            get { return isNotStandType; }
            set { Set(() => IsNotStandType, ref isNotStandType, value); }
        }
        /// <summary>
        /// Starts true and is then recomputed whenever RuleDomainType is set.
        /// </summary>
        public bool IsProduct
        {
            get { return isProduct; }
            set { Set(() => IsProduct, ref isProduct, value); }
        }
        /// <summary>
        /// 规则集合触发
        /// </summary>
        public bool IsStandType
        {
            get { return isStandType; }
            set { Set(() => IsStandType, ref isStandType, value); }
        }
        /// <summary>
        /// 修改阈值命令
        /// </summary>
        public RelayCommand ModifyThresholdCommand { get; set; }
        /// <summary>
        /// 风控对象
        /// </summary>
        public RskRule RskRule
        {
            get { return rskRule; }
            // Moves the PropertyChanged handler from the old rule to the new one, so template
            // changes on the current rule keep updating SymbolControlTypeList.
            set
            {
                if (rskRule != null)
                {
                    rskRule.PropertyChanged -= RskRule_PropertyChanged;
                }
                Set(() => RskRule, ref rskRule, value);
                if (value != null)
                {
                    // Removing the handler before adding it keeps it to a single subscription if
                    // the same instance is assigned again.
                    value.PropertyChanged -= RskRule_PropertyChanged;
                    value.PropertyChanged += RskRule_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// 风控域类型
        /// </summary>
        public RuleDomainType RuleDomainType
        {
            get { return ruleDomainType; }
            set
            {
                // Derives the two flags from the chosen domain: Product gives IsProduct true and
                // IsAccount false, Account gives the reverse, and any other value clears both.
                Set(() => RuleDomainType, ref ruleDomainType, value);
                IsProduct = value == RuleDomainType.Product;
                IsAccount = value == RuleDomainType.Account;
            }
        }
        /// <summary>
        /// 阈值
        /// </summary>
        public RuleThreshold RuleThreshold
        {
            get { return ruleThreshold; }
            // The threshold selected in the list; the modify and delete commands can execute only
            // while it is non-null.
            set { Set(() => RuleThreshold, ref ruleThreshold, value); }
        }
        /// <summary>
        /// 风控集合
        /// </summary>
        public DispatcherObservableCollection<RuleThreshold> RuleThresholdList
        {
            get { return ruleThresholdList; }
            // Replaced in InitModelToView from the rule's ThresholdSet and edited through the
            // threshold commands.
            set { Set(() => RuleThresholdList, ref ruleThresholdList, value); }
        }

        public RelayCommand<Window> SaveCommand { get; set; }
        public JointMutexRskRule SelectedJointMutexRskRule
        {
            get { return selectedJointMutexRskRule; }
            set { Set(() => SelectedJointMutexRskRule, ref selectedJointMutexRskRule, value); }
        }
        /// <summary>
        /// 规则集值类型
        /// </summary>
        public RuleSetValueType SelectedRuleSetValueType
        {
            // Reads and writes the protected RuleSetValueType field, which InitModelToView also
            // sets directly to avoid the confirmation flow.
            get { return RuleSetValueType; }
            set
            {
                // The old value is captured before Set so the deferred handler can compare it or
                // restore it.
                lastRuleSetValueType = RuleSetValueType;
                Set(() => SelectedRuleSetValueType, ref RuleSetValueType, value);
                // BeginInvoke posts the check, so the confirmation box and any revert happen after
                // the binding update has finished.
                DispatcherHelper.UIDispatcher.BeginInvoke(new Action(OnSelectedRuleSetValueType));
            }
        }
        public EX_Stock SelectedStock
        {
            get { return selectedStock; }
            set { Set(() => SelectedStock, ref selectedStock, value); }
        }
        public EX_Stock SelectedStockOther
        {
            get { return selectedStockOther; }
            set { Set(() => SelectedStockOther, ref selectedStockOther, value); }
        }
        public EX_Stock Stock
        {
            get { return stock; }
            // Candidate for the Normal stock list, typically chosen through StockCallBack.
            set { Set(() => Stock, ref stock, value); }
        }
        /// <summary>
        /// 股票源回调函数
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }

        public EX_Stock StockOther
        {
            get { return stockOther; }
            set { Set(() => StockOther, ref stockOther, value); }
        }

        /// <summary>
        /// 元素控制集合
        /// </summary>
        public DispatcherObservableCollection<SelectorEnableItem<RuleSymbolControlType>> SymbolControlTypeList
        {
            get { return symbolControlTypeList; }
            set { Set(() => SymbolControlTypeList, ref symbolControlTypeList, value); }
        }

        public string Title
        {
            get { return title; }
            // Bound title with change notification.
            set { Set(() => Title, ref title, value); }
        }

        public List<SelectorItem<RuleControlType>> ControlTypeList { get; set; } = new List<SelectorItem<RuleControlType>>();
        public List<SelectorItem<CsrAccount>> CsrAccountList { get; set; } = new List<SelectorItem<CsrAccount>>();
        public List<CsrCustomer> CsrCustomerList { get; set; } = new List<CsrCustomer>();
        public List<CsrUser> CsrUserList { get; set; } = new List<CsrUser>();
        public List<EX_SecurityCustomType> ExSecurityCustomTypeList { get; set; } = new List<EX_SecurityCustomType>();
        public List<EX_SecurityType> ExSecurityTypeList { get; set; } = new List<EX_SecurityType>();
        public List<EX_Stock> ExStockList { get; set; } = new List<EX_Stock>();
        /// <summary>
        /// Every cached symbol set, deduplicated by Distinct.
        /// </summary>
        public List<RskSymbolSet> AllRskSymbolSetList { get; set; } = new List<RskSymbolSet>();
        public List<EX_SecurityCustomType> FullSecurityCustomTypeList { get; set; } = new List<EX_SecurityCustomType>();
        /// <summary>
        /// Only the symbol sets whose RuleID matches the edited rule; InitModelToView rebuilds
        /// RskRule.Stocks from it.
        /// </summary>
        public List<RskSymbolSet> RskSymbolSetList { get; set; } = new List<RskSymbolSet>();
        /// <summary>
        /// Templates of the rule's TypeCode ordered by TemplateCode; InitModelToView resolves
        /// RskRule.RskTemplate from this list.
        /// </summary>
        public List<RskTemplate> RskTemplateList { get; set; } = new List<RskTemplate>();
        public List<RuleDomainType> RuleDomainTypeList { get; set; } = new List<RuleDomainType>();
        /// <summary>
        /// All RuleSetValueType values, offered for the value-type selector.
        /// </summary>
        public List<RuleSetValueType> RuleSetValueTypeList { get; set; } = new List<RuleSetValueType>();

        /// <summary>
        /// 获取所有可使用的额外的证券集合
        /// </summary>
        public static List<EX_SecurityCustomType> GetSecurityCustomTypeList(RskRule rskRule)
        {
            // Trade users get only COMMON_STOCK custom types belonging to the rule's customer, and
            // other users get every COMMON_STOCK custom type from the full list.
            List<EX_SecurityCustomType> retList = new List<EX_SecurityCustomType>();

            // rskRule is dereferenced only in this branch, inside the Where filter.
            if (Structs.LoginInfo.UserType == UserType.Trade)
            {
                retList = DataCoach.Instance.GetDataList<EX_SecurityCustomType>().Where(i => i.Scope == RiskScope.COMMON_STOCK && i.CustomerID == rskRule.CustomerID).ToList();
            }
            else
            {
                retList = DataCoach.Instance.GetDataList<FullSecurityCustomType>().Cast<EX_SecurityCustomType>().Where(i => i.Scope == RiskScope.COMMON_STOCK).ToList();
            }

            return retList;
        }
        /// <summary>
        /// 获取组合证券类型集
        /// </summary>
        public static List<SelectorItem<CommonSecurityType>> GetCommonSecurityTypeList(RskRule rskRule)
        {
            // Builds a fresh, fully unselected list in this order: standard security types, custom
            // types, bond ratings, monetary funds.
            List<SelectorItem<CommonSecurityType>> retList = new List<SelectorItem<CommonSecurityType>>();
            // A  组合证券类型（证券类型）
            List<EX_SecurityType> exSecurityTypeList = DataCoach.Instance.GetDataList<EX_SecurityType>();
            // Skips the standard block when the cache has no security types; the later blocks are
            // still appended.
            if (!exSecurityTypeList.IsNullOrEmpty())
            {
                // Standard types carry CustomerID -1 and use the numeric SecurityTypeCode as a
                // string code, which is the key SetCommonTypeSelecter matches on.
                var commonSecurityTypeList = exSecurityTypeList.ConvertAll(i => new CommonSecurityType
                {
                    Code = i.SecurityTypeCode.ToString(),
                    Name = i.SecurityTypeName,
                    SortCode = i.SortCode,
                    CustomerID = -1,
                    SecurityTypeSource = SecurityTypeSource.Common
                });
                retList.AddRange(commonSecurityTypeList.ConvertAll(i => new SelectorItem<CommonSecurityType>
                {
                    Content = i,
                    IsSelected = false
                }));
            }
            // B  组合证券类型（扩展证券类型）
            var customType = GetSecurityCustomTypeList(rskRule);
            // Custom types keep their own CustomerID and code and are marked with the Custom
            // source.
            if (!customType.IsNullOrEmpty())
            {
                var commonSecurityTypeList = customType.ConvertAll(i => new CommonSecurityType
                {
                    Code = i.CustomTypeCode,
                    Name = i.CustomTypeName,
                    SortCode = i.SortCode,
                    CustomerID = i.CustomerID,
                    SecurityTypeSource = SecurityTypeSource.Custom
                });
                retList.AddRange(commonSecurityTypeList.ConvertAll(i => new SelectorItem<CommonSecurityType>
                {
                    Content = i,
                    IsSelected = false
                }));
            }

            // C  组合证券类型（债券评级）
            retList.AddRange(RiskHelper.CreateBondRatings());
            // D  组合证券类型（货币型基金）
            retList.AddRange(RiskHelper.CreateMonetaryFund());
            // No selection is made here; callers mark entries afterwards.
            return retList;
        }

        /// <summary>
        /// 初始化对象到界面的映射关系
        /// </summary>
        public virtual void InitModelToView()
        {
            // A 风控类别
            RskRule.RskType = (RskRule.TypeCode.IsEmpty()) ? null : DataCoach.Instance.GetDataList<RskType>().FirstOrDefault(i => i.TypeCode == RskRule.TypeCode);
            // C 风控模板
            RskRule.RskTemplate = (RskRule.TemplateCode.IsEmpty()) ? null : RskTemplateList.FirstOrDefault(i => i.TemplateCode == RskRule.TemplateCode);
            // E 风控域
            var controlDomain = RskRule.ControlDomain;
            // For a Product domain, each stored product ID ticks the matching product; IDs with no
            // match, such as -1, are skipped.
            if (controlDomain.DomainType == RuleDomainType.Product)
            {
                RuleDomainType = RuleDomainType.Product;
                foreach (var item in controlDomain.DomainValues)
                {
                    // 产品FT  创建时不会参与设置，此时产品id为 -1
                    var temp = CsrProductList.FirstOrDefault(i => item == i.Content.ProductID);
                    if (temp != null)
                    {
                        temp.IsSelected = true;
                    }
                }
            }
            else
            {
                // Any domain type other than Product is treated as Account here.
                RuleDomainType = RuleDomainType.Account;
                foreach (var item in controlDomain.DomainValues)
                {
                    // 账户FT  创建时不会参与设置，此时账户id为 -1
                    if (CsrAccountList.Any(i => item == i.Content.AccountID))
                    {
                        // Any has already confirmed a match, so FirstOrDefault cannot return null
                        // here.
                        CsrAccountList.FirstOrDefault(i => item == i.Content.AccountID).IsSelected = true;
                    }
                }
            }
            // F 风控阈值集
            RuleThresholdList = RskRule.ThresholdSet.ToDispatcherObservableCollection();
            // G、H 风控集合

            foreach (var item in RskRule.SymbolSets)
            {
                // Only the Normal symbol set decides the value type and the selections; sets of
                // other types are ignored.
                if (item.SetType == RuleSetType.Normal)
                {
                    // Writes the field through Set, which raises change notification without
                    // running the SelectedRuleSetValueType setter, so no confirmation is posted
                    // and lastRuleSetValueType is left as it is.
                    Set(() => SelectedRuleSetValueType, ref RuleSetValueType, item.ValueType);
                    // Category mode ticks every entry whose code matches one of the stored
                    // security types.
                    if (item.ValueType == RuleSetValueType.Category)
                    {
                        IsStandType = true;
                        IsNotStandType = false;
                        // a 规则集
                        SetCommonTypeSelecter(commonSecurityTypes, item.SecurityTypes);
                    }
                    else
                    {
                        // Any other value type is shown in Symbols mode, with the stock list
                        // rebuilt from stored symbol sets.
                        IsStandType = false;
                        IsNotStandType = true;
                        // b 非规则集
                        RskRule.Stocks.Clear();
                        foreach (var set in RskSymbolSetList)
                        {
                            // Keeps only entries whose SetType equals the Normal set's type.
                            if (set.SetType == item.SetType)
                            {
                                // Symbols with no EX_Stock in ExStockList are dropped; for
                                // example, with three stored symbols of which two are known,
                                // Stocks ends with two entries.
                                var stock = ExStockList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (stock != null)
                                {
                                    RskRule.Stocks.Add(stock);
                                }
                            }
                        }
                    }
                }
            }
            // I 限制值类型
            foreach (var item in RskRule.ActionRange)
            {
                // Relies on every stored action range having an entry in ActionRangeList; a
                // missing one makes FirstOrDefault return null.
                ActionRangeList.FirstOrDefault(i => i.Content == item).IsSelected = true;
            }
            // K 风控方式
            SymbolControlTypeList.FirstOrDefault(i => i.Content == RskRule.SymbolControlType).IsSelected = true;
            // L 限制类型
            ControlTypeList.FirstOrDefault(i => i.Content == RskRule.ControlType).IsSelected = true;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public virtual void InitProperty()
        {
            // 0.1 所有的标的集合
            AllRskSymbolSetList = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().ToList();
            // 0.2 该ruleid的标的集合
            if (AllRskSymbolSetList != null)
            {
                // Narrows the symbol sets to the edited rule by RuleID.
                RskSymbolSetList = AllRskSymbolSetList.Where(i => i.RuleID == RskRule.RuleID).ToList();
            }
            // 1.1 CSR客服对象集
            CsrCustomerList = DataCoach.Instance.GetDataList<CsrCustomer>();

            // 1.2 CSR用户集
            CsrUserList = DataCoach.Instance.GetDataList<CsrUser>();

            // 1.3 股票标的集
            ExStockList = DataCoach.Instance.GetDataList<EX_Stock>();

            //初始化风控域对象
            SetRuleDomainTypeList();

            // 4.0 客服的情形
            if (LoginInfo.UserType == UserType.Trade && RskRule.ProductID == -1)
            {
                // Trade user with ProductID -1: the customer's products, the customer's Stock and
                // Margin accounts, and the customer's COMMON_STOCK custom types.
                CsrProductList = DataCoach.Instance.GetDataList<CsrProduct>().Where(i => i.CustomerID == RskRule.CustomerID).Select(i => new SelectorItem<CsrProduct>
                { Content = i, IsSelected = false }).ToDispatcherObservableCollection();
                CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().Where(i => (i.AccountType == AccountType.Stock || i.AccountType == AccountType.Margin) && i.CustomerID == RskRule.CustomerID).Select(i => new SelectorItem<CsrAccount>
                { Content = i, IsSelected = false }).ToList();
                ExSecurityCustomTypeList = DataCoach.Instance.GetDataList<EX_SecurityCustomType>().Where(i => i.Scope == RiskScope.COMMON_STOCK && i.CustomerID == RskRule.CustomerID).ToList();
            }
            else if (LoginInfo.UserType == UserType.Trade && RskRule.ProductID != -1)
            {
                // With a product set on the rule, no products are offered and accounts are
                // narrowed to that product.
                CsrProductList = new DispatcherObservableCollection<SelectorItem<CsrProduct>>();
                // Keeps Stock or Margin accounts whose CustomerID and ProductID both equal the
                // rule's; every other account returns false.
                CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().Where(i =>
                {
                    if (i.AccountType == AccountType.Stock || i.AccountType == AccountType.Margin)
                    {
                        if (i.CustomerID == RskRule.CustomerID)
                        {
                            return i.ProductID == RskRule.ProductID;
                        }
                    }
                    return false;
                }).Select(i => new SelectorItem<CsrAccount> { Content = i, IsSelected = false }).ToList();
                ExSecurityCustomTypeList = DataCoach.Instance.GetDataList<EX_SecurityCustomType>().Where(i => i.Scope == RiskScope.COMMON_STOCK && i.CustomerID == RskRule.CustomerID).ToList();
            }
            // 4.2 产品FT
            else if (LoginInfo.UserType != UserType.Trade && RskRule.ProductID == -1)
            {
                // The non-trade branches mirror the trade ones, except that custom types come from
                // FullSecurityCustomTypeList instead of the per-customer cache.
                CsrProductList = DataCoach.Instance.GetDataList<CsrProduct>().Where(i => i.CustomerID == RskRule.CustomerID).Select(i => new SelectorItem<CsrProduct>
                { Content = i, IsSelected = false }).ToDispatcherObservableCollection();
                CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().Where(i => (i.AccountType == AccountType.Stock || i.AccountType == AccountType.Margin) && i.CustomerID == RskRule.CustomerID).Select(i => new SelectorItem<CsrAccount>
                { Content = i, IsSelected = false }).ToList();
                ExSecurityCustomTypeList = FullSecurityCustomTypeList.Where(i => i.Scope == RiskScope.COMMON_STOCK).ToList();
            }
            else if (LoginInfo.UserType != UserType.Trade && RskRule.ProductID != -1)
            {
                // The four branches cover each combination of user type and ProductID being -1 or
                // not, so exactly one of them runs.
                CsrProductList = new DispatcherObservableCollection<SelectorItem<CsrProduct>>();
                CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>().Where(i =>
                {
                    if (i.AccountType == AccountType.Stock || i.AccountType == AccountType.Margin)
                    {
                        if (i.CustomerID == RskRule.CustomerID)
                        {
                            return i.ProductID == RskRule.ProductID;
                        }
                    }
                    return false;
                }).Select(i => new SelectorItem<CsrAccount> { Content = i, IsSelected = false }).ToList();
                ExSecurityCustomTypeList = FullSecurityCustomTypeList.Where(i => i.Scope == RiskScope.COMMON_STOCK).ToList();
            }

            // 4.x 证券类型集（字典表）
            ExSecurityTypeList = DataCoach.Instance.GetDataList<EX_SecurityType>();
            // 4.x 风控模板集(ft管理员的情形)
            RskTemplateList = DataCoach.Instance.GetDataList<RskTemplate>().Where(i => i.TypeCode == RskRule.TypeCode).OrderBy(i => i.TemplateCode).ToList();

            //  4.x 集合2 组装有序的证券集合
            var commonTypes = ExSecurityTypeList.ConvertAll(i => new CommonSecurityType
            {
                Code = i.SecurityTypeCode.ToString(),
                Name = i.SecurityTypeName,
                SortCode = i.SortCode,
                CustomerID = -1,
                SecurityTypeSource = SecurityTypeSource.Common
            });
            // 4.x 集合4 组装有序的标的结构体
            var extendTypes = DataCoach.Instance.GetData<EX_Stock_Extend>().Select(i => i.UlCompcrDesc).Distinct().OrderBy(i => i).Select(i => new CommonSecurityType
            {
                Code = i,
                Name = i,
                CustomerID = -1,
                SecurityTypeSource = SecurityTypeSource.Extend
            }).ToList();
            // 4.x 集合3 组装有序的自定义证券集合
            var customTypes = ExSecurityCustomTypeList.ConvertAll(i => new CommonSecurityType
            {
                Code = i.CustomTypeCode,
                Name = i.CustomTypeName,
                SortCode = i.SortCode,
                CustomerID = i.CustomerID,
                SecurityTypeSource = SecurityTypeSource.Custom
            });
            // 4.3 组合证券类型选择集
            CommonSecurityTypeList.AddRange(commonTypes.ConvertAll(i => new SelectorItem<CommonSecurityType> { Content = i, IsSelected = false }));
            // The AddRange calls set the display order: standard types, custom types, bond
            // ratings, extend descriptions, then monetary funds; SetCommonTypeSelecter keeps only
            // the first entry for a shared code.
            CommonSecurityTypeList.AddRange(customTypes.ConvertAll(i => new SelectorItem<CommonSecurityType> { Content = i, IsSelected = false }));
            // Bond rating entries come from RiskHelper and are appended unchanged.
            CommonSecurityTypeList.AddRange(RiskHelper.CreateBondRatings());
            // Extend entries use the distinct, sorted UlCompcrDesc strings as both code and name,
            // with CustomerID -1.
            CommonSecurityTypeList.AddRange(extendTypes.ConvertAll(i => new SelectorItem<CommonSecurityType> { Content = i, IsSelected = false }));
            CommonSecurityTypeList.AddRange(RiskHelper.CreateMonetaryFund());
            // 4.4 批限制值类型选择集
            ActionRangeList = LinqExtend.Enums<RuleActionRange>(this).Select(i => new SelectorItem<RuleActionRange>
            { Content = i, IsSelected = false }).ToList();
            // 4.5  风控控制类型选择集
            ControlTypeList = LinqExtend.Enums<RuleControlType>(this).Select(i => new SelectorItem<RuleControlType>
            { Content = i, IsSelected = false }).ToList();
            // 4.6  控制选择图标选择集
            SymbolControlTypeList = LinqExtend.Enums<RuleSymbolControlType>(this).Select(i => new SelectorEnableItem<RuleSymbolControlType>
            { Content = i, IsSelected = RskRule.RskTemplate != null && RskRule.RskTemplate.CalType.ToString() == i.ToString(), IsEnabled = RskRule.RskTemplate != null && RskRule.RskTemplate.CalType == RuleCalType.Sum }).ToDispatcherObservableCollection();
            // 4.7 规则集值类型集合
            RuleSetValueTypeList = LinqExtend.Enums<RuleSetValueType>(this).ToList();
        }

        /// <summary>
        /// 标的通知相关的方法
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="oper"></param>
        public void OnSymBolSet(RskSymbolSet obj, DataOp? oper)
        {
            // A null notification is ignored.
            if (obj == null)
            {
                return;
            }
            // The notification only chooses the list through SetType; the stock added or removed
            // is whichever is currently in Stock, SelectedStock, StockOther or SelectedStockOther.
            switch (obj.SetType)
            {
                // 交易标的
                case RuleSetType.Normal:
                    // A null oper, or any operation other than ADD or DEL, changes nothing.
                    if (oper == DataOp.ADD)
                    {
                        RskRule.Stocks.Add(Stock);
                    }
                    else if (oper == DataOp.DEL)
                    {
                        // Remove on a stock that is no longer in the list just returns false, for
                        // example after DoDeleteSymbol has already removed it.
                        RskRule.Stocks.Remove(SelectedStock);
                    }
                    break;
                // 非交易标的
                case RuleSetType.White:
                    if (oper == DataOp.ADD)
                    {
                        RskRule.StocksOther.Add(StockOther);
                    }
                    else if (oper == DataOp.DEL)
                    {
                        RskRule.StocksOther.Remove(SelectedStockOther);
                    }
                    break;
                // 剩余标的
                case RuleSetType.Other:
                    // Other sets are not mirrored locally.
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 从界面映射到对象中
        /// </summary>
        public virtual void ViewToModel()
        {
            // A 客服客户
            if (RskRule.CsrCustomer != null)
                RskRule.CustomerID = RskRule.CsrCustomer.CustomerID;
            // C 风控模板
            RskRule.TemplateCode = RskRule.RskTemplate.TemplateCode;
            // E 风控域
            var ruleControlDomain = new RuleControlDomain();
            // A single ID list is shared by both branches, and only the branch whose flag is set
            // fills it.
            var ruleControlDomains = new List<int>();
            // The RuleDomainType setter makes IsProduct and IsAccount exclusive, so at most one
            // branch runs; if neither is set, DomainType and DomainValues are not assigned here.
            if (IsProduct)
            {
                ruleControlDomain.DomainType = RuleDomainType.Product;
                foreach (var item in CsrProductList)
                {
                    if (item.IsSelected)
                    {
                        ruleControlDomains.Add(item.Content.ProductID);
                    }
                }
                ruleControlDomain.DomainValues = ruleControlDomains;
            }
            if (IsAccount)
            {
                ruleControlDomain.DomainType = RuleDomainType.Account;
                foreach (var item in CsrAccountList)
                {
                    if (item.IsSelected)
                    {
                        ruleControlDomains.Add(item.Content.AccountID);
                    }
                }
                ruleControlDomain.DomainValues = ruleControlDomains;
            }
            // The rule always receives a new RuleControlDomain object, which replaces the previous
            // one.
            RskRule.ControlDomain = ruleControlDomain;
            // F 风控阈值
            RskRule.ThresholdSet = RuleThresholdList.ToList();
            // H 标的化限制范围
            SetSymbolSet();
            // I 限制值类型
            RskRule.ActionRange.Clear();
            // ActionRange was cleared just before, so it ends up holding exactly the ticked
            // entries, in list order.
            foreach (var item in ActionRangeList)
            {
                if (item.IsSelected)
                {
                    RskRule.ActionRange.Add(item.Content);
                }
            }
            // J 限制类型
            RskRule.ControlType = ControlTypeList.FirstOrDefault(i => i.IsSelected).Content;
            // K 控制图标类型
            RskRule.SymbolControlType = SymbolControlTypeList.FirstOrDefault(i => i.IsSelected) == null ? RuleSymbolControlType.Market : SymbolControlTypeList.FirstOrDefault(i => i.IsSelected).Content;
        }

        /// <summary>
        /// A rule with ProductID -1 may use any domain type, while a rule tied to a product may
        /// only use Account.
        /// </summary>
        protected virtual void SetRuleDomainTypeList()
        {
            if (RskRule.ProductID == -1)
            {
                RuleDomainTypeList = LinqExtend.Enums<RuleDomainType>(this).ToList();
            }
            else
            {
                // 产品FT,只能设置账户风控
                RuleDomainTypeList = LinqExtend.Enums<RuleDomainType>(this).Where(i => i == RuleDomainType.Account).ToList();
            }
        }

        /// <summary>
        /// 检查风控集合元素是否为空
        /// </summary>
        protected virtual bool RuleSetValid()
        {
            // True when any group has a ticked security type or the Normal stock list is
            // non-empty; OnSelectedRuleSetValueType uses this to decide whether switching needs
            // confirmation.
            if (commonSecurityTypes.Any(x =>
            x.Any(y => y.IsSelected))
            || !RskRule.Stocks.IsEmpty())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置组合证券证券类型
        /// </summary> 
        /// <param name="selectors">规则集元素</param>
        /// <param name="rskSecurityTypes">风控证券类型集</param>
        protected virtual void SetCommonTypeSelecter(List<List<SelectorItem<CommonSecurityType>>> selectors, List<RskSecurityType> rskSecurityTypes)
        {
            // Maps codes to selector items across all groups; TryAdd keeps the first item for a
            // repeated code, so later items with the same code are never ticked.
            ConcurrentDictionary<string, SelectorItem<CommonSecurityType>> cdsv = new ConcurrentDictionary<string, SelectorItem<CommonSecurityType>>();

            foreach (var outerItem in selectors)
            {
                foreach (var innerItem in outerItem)
                {
                    cdsv.TryAdd(innerItem.Content.Code, innerItem);
                }
            }
            // Stored types are matched by TypeCode alone, without checking Source, and types with
            // no matching code are ignored.
            foreach (var item in rskSecurityTypes)
            {
                if (cdsv.TryGetValue(item.TypeCode, out SelectorItem<CommonSecurityType> @out))
                {
                    @out.IsSelected = true;
                }
            }
        }
        protected virtual void SetSymbolSet()
        {
            // For a rule whose TypeCode is "S" the Normal set is not rewritten at all; for every
            // other code it is fetched or created and then refilled.
            if (RskRule.TypeCode != "S")
            {
                var ss = ViewToModelGetSymbolSet(RuleSetType.Normal);
                ViewToModelAddSecurityTypes(ss, commonSecurityTypes);
            }
        }
        /// <summary>
        /// 添加界面到规则集中
        /// </summary>
        /// <param name="symbolSet"></param>
        /// <param name="source"></param>
        protected void ViewToModelAddSecurityTypes(SymbolSet symbolSet, List<List<SelectorItem<CommonSecurityType>>> source)
        {
            // 限制值类型不为规则集
            if (symbolSet.ValueType != RuleSetValueType.Category)
            {
                return;
            }
            if (symbolSet == null || source == null)
            {
                AppLog.ShellLogger.Error("ViewToModelAddSecurityTypes paras is null");
                return;
            }
            foreach (var outerItem in source)
            {
                foreach (var innerItem in outerItem)
                {
                    // Each ticked entry becomes one RskSecurityType carrying its code and its
                    // source, so custom, extend and standard types stay distinguishable.
                    if (innerItem.IsSelected)
                    {
                        symbolSet.SecurityTypes.Add(new RskSecurityType { TypeCode = innerItem.Content.Code, Source = innerItem.Content.SecurityTypeSource });
                    }
                }
            }
        }
        /// <summary>
        /// 获取规则集合
        /// </summary>
        /// <param name="ruleSetType"></param>
        protected SymbolSet ViewToModelGetSymbolSet(RuleSetType ruleSetType)
        {
            // Reuses the rule's existing set of this type, or creates one and appends it to
            // SymbolSets.
            SymbolSet symbolSet = RskRule.SymbolSets.FirstOrDefault(i => i.SetType == ruleSetType);
            if (symbolSet == null)
            {
                symbolSet = new SymbolSet { SetType = ruleSetType };
                RskRule.SymbolSets.Add(symbolSet);
            }
            // The value type follows the current mode flag, not SelectedRuleSetValueType.
            symbolSet.ValueType = IsStandType ? RuleSetValueType.Category : RuleSetValueType.Symbols;
            // Cleared so the caller rebuilds the security types from the current ticks without
            // leaving stale entries.
            symbolSet.SecurityTypes.Clear();
            return symbolSet;
        }
        private void ClearAllSecurityTypeList()
        {
            // Unticks every entry in every group; the stock list is handled separately by the
            // caller.
            commonSecurityTypes.ForEach(x =>
            {
                x.ForEach(i =>
                {
                    i.IsSelected = false;
                });
            });
        }
        private void DoAddSymbol(RuleSetType ruleSetType)
        {
            switch (ruleSetType)
            {
                // 交易标的
                case RuleSetType.Normal:
                    // Rejects a stock whose MdSymbol is already in the list and shows a toast
                    // instead.
                    if (RskRule.Stocks.Any(i => i.MdSymbol == Stock.MdSymbol))
                    {
                        Toast.Show("已经添加相同[证券标的],添加失败!");
                        return;
                    }
                    // A saved rule, with a nonzero RuleID, only sends the add request; the local
                    // list is not touched here, and OnSymBolSet adds Stock when an ADD
                    // notification for a Normal set arrives.
                    if (RskRule.RuleID != 0)
                    {
                        HttpChannel.AddRskSymbolSet(new RskSymbolSet { CustomerID = RskRule.CustomerID, RuleID = RskRule.RuleID, SetType = ruleSetType, MdSymbol = Stock.MdSymbol });
                    }
                    else
                    {
                        // An unsaved rule has no server record yet, so the stock is added to the
                        // local list directly.
                        RskRule.Stocks.Add(Stock);
                    }
                    break;
                // 非交易标的
                case RuleSetType.White:
                    if (RskRule.StocksOther.Any(i => i.MdSymbol == StockOther.MdSymbol))
                    {
                        Toast.Show("已经添加相同[证券标的],添加失败!");
                        return;
                    }
                    // White stocks follow the same split between saved and unsaved rules as Normal
                    // stocks.
                    if (RskRule.RuleID != 0)
                    {
                        HttpChannel.AddRskSymbolSet(new RskSymbolSet { CustomerID = RskRule.CustomerID, RuleID = RskRule.RuleID, SetType = ruleSetType, MdSymbol = StockOther.MdSymbol });
                    }
                    else
                    {
                        RskRule.StocksOther.Add(StockOther);
                    }
                    break;
                // 剩余标的 目前暂时无此选项
                case RuleSetType.Other:

                    break;
                default:
                    break;
            }
        }
        private void DoAddThreshold(RuleThreshold item)
        {
            // The editor is shown with this visibility value, which is Collapsed when the rule's
            // TypeCode is "M".
            Visibility visibility = Visibility.Visible;
            if (RskRule.TypeCode == "M")
            {
                visibility = Visibility.Collapsed;
            }
            var temp = WinEditorThreshold.Show(item, EditorType.Add, visibility);
            // A null result means the editor was cancelled, so nothing is added.
            if (temp != null)
            {
                RuleThresholdList.Add(temp);
            }
        }
        private void DoCancel(Window win)
        {
            // Setting DialogResult on a window shown as a dialog closes it with a false result.
            win.DialogResult = false;
        }
        private void DoDeleteSymbol(RuleSetType ruleSetType)
        {
            // Starts as a blank stock and is replaced by the lookup result in the Normal and White
            // cases.
            var tempDes = new EX_Stock();
            switch (ruleSetType)
            {
                // 交易标的
                case RuleSetType.Normal:
                    // The local entry is found by MdSymbol; if none matches, Remove(null) does
                    // nothing and the null result skips the server step.
                    tempDes = RskRule.Stocks.FirstOrDefault(i => i.MdSymbol == SelectedStock.MdSymbol);
                    RskRule.Stocks.Remove(tempDes);
                    break;
                // 非交易标的
                case RuleSetType.White:
                    tempDes = RskRule.StocksOther.FirstOrDefault(i => i.MdSymbol == SelectedStockOther.MdSymbol);
                    RskRule.StocksOther.Remove(tempDes);
                    break;
                // 剩余标的 目前暂时无此选项
                case RuleSetType.Other:
                    break;
                default:
                    break;
            }
            // For a saved rule, the cached symbol set matching symbol, rule, customer and set type
            // is deleted on the server.
            if (RskRule.RuleID != 0 && tempDes != null)
            {
                var rskSymbolSet = DataCoach.Instance.GetDataList<RskSymbolSet>().FirstOrDefault(i => i.MdSymbol == tempDes.MdSymbol && i.RuleID == RskRule.RuleID && i.CustomerID == RskRule.CustomerID && i.SetType == ruleSetType);
                if (rskSymbolSet != null)
                {
                    HttpChannel.DeleteRskSymbolSet(rskSymbolSet);
                }
            }
        }
        private void DoDeleteThreshold(RuleThreshold item)
        {
            // Only the working list changes; the rule's ThresholdSet is replaced in ViewToModel.
            RuleThresholdList.Remove(item);
        }
        private void DoModifyThreshold(RuleThreshold item)
        {
            Visibility visibility = Visibility.Visible;
            if (RskRule.TypeCode == "M")
            {
                visibility = Visibility.Collapsed;
            }
            // item is a deep copy, so its position is taken from the selected original; for
            // example, with thresholds [a, b, c] and b selected, index is 1.
            var index = RuleThresholdList.IndexOf(RuleThreshold);
            // The editor works on the copy, so cancelling leaves the list entry untouched.
            item = WinEditorThreshold.Show(item, EditorType.Modify, visibility);
            if (item != null)
            {
                // The original is swapped for the edited copy at the same index, so the order is
                // kept: [a, b, c] becomes [a, b', c].
                RuleThresholdList.Remove(RuleThreshold);
                RuleThresholdList.Insert(index, item);
            }
        }

        private void DoSave(Window win)
        {
            // CheckData inspects the rule before ViewToModel writes the selections back into it.
            var tips = CheckData(RskRule);
            // A non-empty message is shown and the dialog stays open, so RskRule is not rewritten.
            if (!tips.IsEmpty())
            {
                Toast.Show(tips);
                return;
            }
            else
            {
                ViewToModel();
                // The model is written before the dialog closes with a true result.
                win.DialogResult = true;
            }
        }
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // An empty filter returns every stock; otherwise stocks whose MdSymbol or PinYin
            // contains the filter. IndexOf returns -1 when the text is absent, so stocks matched
            // only by PinYin sort ahead of symbol matches, and with an empty filter every IndexOf
            // is 0, so ordering falls through to MdSymbol. Pages are zero-based: pageNum 2 with
            // pageSize 20 skips 40 and takes 20.
            return ExStockList.Where(i => filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter))
                 .OrderBy(i => i.MdSymbol.IndexOf(filter)).ThenBy(i => i.PinYin.IndexOf(filter)).ThenBy(i => i.MdSymbol).Skip((pageNum) * pageSize).Take(pageSize).ToList();
        }
        /// <summary>
        /// 初始化命令
        /// </summary>
        private void InitCommand()
        {
            // 1 证券集合命令
            AddSymbolCommand = new RelayCommand<RuleSetType>(i => DoAddSymbol(i), i =>
            {
                // Adding is possible only with a candidate stock for the chosen list; Other and
                // unknown set types are always allowed.
                switch (i)
                {
                    case RuleSetType.Normal: return Stock != null;
                    case RuleSetType.White: return StockOther != null;
                    case RuleSetType.Other: return true;
                    default: return true;
                }
            });
            DeleteSymbolCommand = new RelayCommand<RuleSetType>(i => DoDeleteSymbol(i), i =>
              {
                  // Deleting needs a selected row in the chosen list.
                  switch (i)
                  {
                      case RuleSetType.Normal: return SelectedStock != null;
                      case RuleSetType.White: return SelectedStockOther != null;
                      case RuleSetType.Other: return true;
                      default: return true;
                  }
              });

            // 2 阈值集合命令
            AddThresholdCommand = new RelayCommand(() => DoAddThreshold(new RuleThreshold()));
            // Passes a JSON deep clone so the editor never edits the instance held in
            // RuleThresholdList.
            ModifyThresholdCommand = new RelayCommand(() => DoModifyThreshold(RuleThreshold.DeepCloneJson()), () => RuleThreshold != null);
            // Deletes the selected threshold instance itself, which is why it is not cloned.
            DeleteThresholdCommand = new RelayCommand(() => DoDeleteThreshold(RuleThreshold), () => RuleThreshold != null);
            // 3 股票回调命令
            StockCallBack = new CallBackCommand(DoStockCallBack);
            // 4 保存命令
            SaveCommand = new RelayCommand<Window>(DoSave);
            // 5 取消命令
            CancelCommand = new RelayCommand<Window>(DoCancel);
            // 6 设置交集、并集
            AddJointMutexRuleCommand = new RelayCommand<JointMutexType>((i) =>
            {
                //  A 已设置同类型的关联风控时不能重复设置
                if (RskRule.AssociationProperty.JointMutexRskRuleList.Any(j => j.JointMutexType == i))
                {
                    // Only one association of each type is allowed; a second one is refused with a
                    // toast.
                    Toast.Show($"已设置有[{i.GetDescription()}]风控，不能重复设置");
                    return;
                }
                var jointMutexRskRule = RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault(j => j.JointMutexType == i)?.RskRule;
                //  B 弹出选择窗口
                var rskRule = WinEditorJointMutexRule.Show(RskRule, jointMutexRskRule, i);
                // A null result means the selection window was cancelled.
                if (rskRule != null)
                {
                    if (i == JointMutexType.Mutex)
                    {
                        // The mutex association is stored as the chosen rule's ID, and the display
                        // list is kept in step with it.
                        RskRule.AssociationProperty.MutexRule = rskRule.RuleID;
                        var mutexRskRule = RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault(j => j.JointMutexType == i);
                        if (mutexRskRule != null)
                        {
                            mutexRskRule.RskRule = rskRule;
                        }
                        else
                        {
                            RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(i, rskRule));
                        }
                    }
                    else if (i == JointMutexType.Joint)
                    {
                        // The joint association is stored in UnionRule.
                        RskRule.AssociationProperty.UnionRule = rskRule.RuleID;
                        var jointRskRule = RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault(j => j.JointMutexType == i);
                        if (jointRskRule != null)
                        {
                            jointRskRule.RskRule = rskRule;
                        }
                        else
                        {
                            RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(i, rskRule));
                        }
                    }
                }
            });
            DeleteJointMutualCommand = new RelayCommand(() =>
            {
                // Resets the stored ID to 0, which InitRuleAssociation treats as no association.
                switch (SelectedJointMutexRskRule.JointMutexType)
                {
                    case JointMutexType.Joint:
                        RskRule.AssociationProperty.UnionRule = 0;
                        break;
                    case JointMutexType.Mutex:
                        RskRule.AssociationProperty.MutexRule = 0;
                        break;
                    default:
                        break;
                }
                // Removes the entry matching both type and RuleID; the null-conditional operators
                // cover entries whose rule could not be resolved.
                RskRule.AssociationProperty.JointMutexRskRuleList.Remove(RskRule.AssociationProperty.JointMutexRskRuleList.FirstOrDefault(i => i.JointMutexType == SelectedJointMutexRskRule.JointMutexType && i.RskRule?.RuleID == SelectedJointMutexRskRule.RskRule?.RuleID));
            }, () => SelectedJointMutexRskRule != null);
        }

        private void InitRuleAssociation()
        {
            // Resolves the associated rules from the cached rule list.
            var ruleList = DataCoach.Instance.GetDataList<RskRule>();
            // Only IDs above 0 count as an association.
            if (RskRule.AssociationProperty.MutexRule > 0)
            {
                if (!RskRule.AssociationProperty.JointMutexRskRuleList.Any(i => i.JointMutexType == JointMutexType.Mutex))
                {
                    // Adds one entry per association type unless one is already listed; an ID
                    // missing from the cache gives an entry with a null RskRule.
                    RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(JointMutexType.Mutex, ruleList.FirstOrDefault(i => i.RuleID == RskRule.AssociationProperty.MutexRule)));
                }
            }
            if (RskRule.AssociationProperty.UnionRule > 0)
            {
                if (!RskRule.AssociationProperty.JointMutexRskRuleList.Any(i => i.JointMutexType == JointMutexType.Joint))
                {
                    RskRule.AssociationProperty.JointMutexRskRuleList.Add(new JointMutexRskRule(JointMutexType.Joint, ruleList.FirstOrDefault(i => i.RuleID == RskRule.AssociationProperty.UnionRule)));
                }
            }
        }

        private void OnSelectedRuleSetValueType()
        {
            // Nothing happens unless the value really changed.
            if (RuleSetValueType != lastRuleSetValueType)
            {
                // An empty selection switches without asking.
                if (RuleSetValid())
                {
                    if (MessageBoxEx.Show("当前集合不为空,是否确认切换,切换后当前集合清空？", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
                    {
                        ClearAllSecurityTypeList();
                        // For an existing rule, the stored Normal symbol sets of the listed stocks
                        // are deleted on the server, leaving White sets in place.
                        if (!IsAddRule)
                        {
                            foreach (var item in RskRule.Stocks)
                            {
                                var rskSymbolSet = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().FirstOrDefault(i => i.MdSymbol == item.MdSymbol && i.RuleID == RskRule.RuleID && i.CustomerID == RskRule.CustomerID && i.SetType != RuleSetType.White);
                                if (rskSymbolSet != null)
                                {
                                    HttpChannel.DeleteRskSymbolSet(rskSymbolSet);
                                }
                            }
                        }
                        // The stock list is cleared for both new and existing rules once the
                        // switch is confirmed.
                        RskRule.Stocks.Clear();
                    }
                    else
                    {
                        // Cancelling writes the old value to the field directly and raises the
                        // notification, so the selector shows it again without running the setter
                        // a second time.
                        RuleSetValueType = lastRuleSetValueType;
                        RaisePropertyChanged(() => SelectedRuleSetValueType);
                    }
                }
                // The flags follow the value that remains, which is the restored one after a
                // cancel: for example, Category with two ticked types, then Symbols chosen and
                // cancelled, keeps IsStandType true.
                switch (RuleSetValueType)
                {
                    case RuleSetValueType.Category:
                        IsStandType = true;
                        IsNotStandType = false;
                        break;
                    case RuleSetValueType.Symbols:
                        IsStandType = false;
                        IsNotStandType = true;
                        break;
                    default:
                        break;
                }
            }

        }
        private void RskRule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a template change is handled; it re-derives the control-type list from the
            // template's CalType.
            if (e.PropertyName == nameof(RskRule.RskTemplate))
            {
                SymbolControlTypeList.ForEach(i =>
                {
                    // 阈值与控制图标相关
                    i.IsSelected = RskRule.RskTemplate != null && RskRule.RskTemplate.CalType.ToString() == i.Content.ToString();
                    // Items can be changed by the user only when the template's CalType is Sum.
                    i.IsEnabled = RskRule.RskTemplate != null && RskRule.RskTemplate.CalType == RuleCalType.Sum;
                });
                if (SymbolControlTypeList.All(x => !x.IsSelected))
                {
                    // If no name matched, the rule's current SymbolControlType is ticked instead;
                    // this needs the list filled by InitProperty, which runs before
                    // InitModelToView assigns the template.
                    SymbolControlTypeList.FirstOrDefault(i => i.Content == RskRule.SymbolControlType).IsSelected = true;
                }
            }
        }
        private void WindowBase_Closed(object sender, EventArgs e)
        {
            // Stops symbol-set notifications from reaching this view model once its window has
            // closed.
            DataCoach.Instance.UnSubSingleEvent<RskSymbolSet>(OnSymBolSet);
        }
    }
}
