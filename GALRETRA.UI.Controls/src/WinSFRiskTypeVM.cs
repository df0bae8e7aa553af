/*
 * Edits a risk rule that has two symbol sets: a Normal set, and a second set that is saved as
 * RuleSetType.White. Each set is either a category list of selected security types or an explicit
 * list of futures. InitModelToView loads the rule into the view: it runs the base loading, then
 * SetSymbolSets rebuilds the selection flags and future lists from the rule's SymbolSets, then
 * SetSpecialProperty reads the contract type from the JSON in SpecialProperty. ViewToModel goes
 * the other way: it writes that JSON, calls the base, then creates or rewrites the Normal and
 * White SymbolSet entries. Changing the second set's value type goes through a setter that
 * remembers the old value and defers a handler to the UI dispatcher, where the user confirms
 * clearing or the change is rolled back.
 */
using System;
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
    /// <summary>
    /// 黑白名单视图模型
    /// </summary>
    public class WinSFRiskTypeVM : BaseFutureRiskTypeVM
    {
        /// <summary>
        /// The fields ending in Other back the second set, stored as RuleSetType.White; the switch
        /// in the change handler and SetSymbolSets keep the two flags opposite to each other.
        /// </summary>
        bool isNotStandTypeOther;
        /// <summary>
        /// Holds the value the setter replaced, so the change handler can skip calls where nothing
        /// changed and can restore the old value when the user cancels.
        /// </summary>
        RuleSetValueType lastRuleSetValueTypeOther;
        RuleSetValueType ruleSetValueTypeOther;
        /// <summary>
        /// Starts true so that a new rule opens the second set in category mode until SetSymbolSets
        /// or the change handler says otherwise.
        /// </summary>
        bool isStandTypeOther = true;

        FutureContractType selectedFutureContractType;

        /// <summary>
        /// Stays null until FutureContractTypeList is first read, which fills it.
        /// </summary>
        List<FutureContractType> futureContractTypeList;
        /// <summary>
        /// Only sets the window title; all other setup comes from the base constructor and
        /// InitModelToView.
        /// </summary>
        public WinSFRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, windowBase, rskRuleEditorType)
        {
            Title = "黑白名单控制";
        }

        /// <summary>
        /// 非标准黑名单开关
        /// </summary>
        public bool IsNotStandTypeOther
        {
            get { return isNotStandTypeOther; }
            set { Set(() => IsNotStandTypeOther, ref isNotStandTypeOther, value); }
        }

        /// <summary>
        /// 标准黑名单开关
        /// </summary>
        public bool IsStandTypeOther
        {
            get { return isStandTypeOther; }
            set { Set(() => IsStandTypeOther, ref isStandTypeOther, value); }
        }

        public override RuleSetType RuleSetType
        {
            get
            {
                // Reports Normal whatever the second set's mode is.
                return RuleSetType.Normal;
            }
        }

        /// <summary>
        /// 选中的黑名单规则设置值类型
        /// </summary>
        public RuleSetValueType SelectedRuleSetValueTypeOther
        {
            get
            { return ruleSetValueTypeOther; }

            set
            {
                // Captured before Set overwrites the field; after that the old value would be lost
                // and a cancel could not restore it.
                lastRuleSetValueTypeOther = ruleSetValueTypeOther;

                Set(() => SelectedRuleSetValueTypeOther, ref ruleSetValueTypeOther, value);

                // Queues the handler on the UI dispatcher so it runs after this setter returns;
                // the handler reads the fields, not this value.
                DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                {
                    OnSelectedRuleSetValueTypeOther();
                }));
            }
        }


        public FutureContractType SelectedFutureContractType
        {
            get
            {
                return selectedFutureContractType;
            }

            set
            {
                Set(() => SelectedFutureContractType, ref selectedFutureContractType, value);
            }
        }

        public List<FutureContractType> FutureContractTypeList
        {
            get
            {
                // The first read builds the list from every FutureContractType value and selects
                // the first one; it assigns through the setters, so change notification fires for
                // both properties. Later reads return the cached list.
                if (futureContractTypeList == null)
                {
                    FutureContractTypeList = LinqExtend.Enums<FutureContractType>(this).ToList();
                    SelectedFutureContractType = FutureContractTypeList.FirstOrDefault();
                }
                return futureContractTypeList;
            }

            set
            {
                Set(() => FutureContractTypeList, ref futureContractTypeList, value);
            }
        }

        /// <summary>
        /// Returns the first error message found, or null when the rule is valid; the name is
        /// checked before the template, so a rule with an empty name and no template reports only
        /// the name message.
        /// </summary>
        public override string CheckData(RskRule rskRule)
        {
            if (rskRule.RuleName.IsEmpty())
            {
                return "请输入[风控名称]";
            }
            if (rskRule.RskTemplate == null)
            {
                return "请输入[控制指标]";
            }
            return null;
        }

        public override void InitModelToView()
        {
            // Base loading runs first; SetSymbolSets then marks entries in CommonSecurityTypeList
            // and CommonSecurityTypeBlackList and matches symbols against RskSymbolSetList and
            // ExFutureList, and SetSpecialProperty runs last.
            base.InitModelToView();
            SetSymbolSets();

            SetSpecialProperty();
        }


        /// <summary>
        /// 切换黑名单规则类型
        /// </summary>
        public void OnSelectedRuleSetValueTypeOther()
        {
            // Runs from the deferred setter call. It returns early when the field still equals the
            // value captured before the last set, for example when the same type was chosen again.
            if (ruleSetValueTypeOther == lastRuleSetValueTypeOther)
            {
                return;
            }

            // The user is asked only when a category is ticked or the futures list holds entries;
            // when both are empty the switch goes ahead without a prompt.
            if (CommonSecurityTypeBlackList.Any(i => i.IsSelected) || !RskRule.FuturesOther.IsEmpty())
            {
                MessageBoxResult messageBoxResult = MessageBoxEx.Show("当前集合不为空,是否确认切换,切换后当前集合清空？",
                    MessageBoxButton.OKCancel,
                    MessageBoxImage.Asterisk
                    );

                if (messageBoxResult == MessageBoxResult.OK)
                {
                    CommonSecurityTypeBlackList.ForEach(i =>
                    {
                        i.IsSelected = false;
                    });

                    // For a rule that is not being added, each listed future's stored RskSymbolSet
                    // with the same symbol, rule, customer and White set type is deleted through
                    // HttpChannel before the local list is cleared.
                    if (!IsAddRule)
                    {
                        foreach (EX_FutureCommon item in RskRule.FuturesOther)
                        {
                            var symbolSet = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().FirstOrDefault(i => i.MdSymbol == item.MdSymbol && i.RuleID == RskRule.RuleID && i.CustomerID == RskRule.CustomerID && i.SetType == RuleSetType.White);
                            if (symbolSet != null)
                            {
                                HttpChannel.DeleteRskSymbolSet(symbolSet);
                            }
                        }
                    }


                    RskRule.FuturesOther.Clear();
                }
                else
                {
                    // On cancel the old value is written straight into the field, so the setter
                    // does not run and no new deferred call is queued. Change notification then
                    // lets the bound control show the old choice again.
                    ruleSetValueTypeOther = lastRuleSetValueTypeOther;
                    RaisePropertyChanged(() => SelectedRuleSetValueTypeOther, false);
                }
            }

            // Runs after both confirm and cancel, so the two flags follow the field's final value;
            // values other than Category and Symbols leave the flags as they were.
            switch (ruleSetValueTypeOther)
            {
                case RuleSetValueType.Category:

                    IsStandTypeOther = true;
                    IsNotStandTypeOther = false;

                    break;
                case RuleSetValueType.Symbols:

                    IsStandTypeOther = false;
                    IsNotStandTypeOther = true;
                    break;
                default:
                    break;
            }
        }



        public override void ViewToModel()
        {
            // The contract type is written into SpecialProperty before the base conversion runs.
            AddSpecialProperty();
            base.ViewToModel();
            //创建category
            if (!RskRule.SymbolSets.Any(i => i.SetType == RuleSetType.Normal))
            {
                var symbolSet = new SymbolSet
                {
                    SetType = RuleSetType.Normal,
                    ValueType = (IsStandType) ? RuleSetValueType.Category : RuleSetValueType.Symbols,
                    AccountType = RuleSymbolSetType.All
                };

                //标准
                if (symbolSet.ValueType == RuleSetValueType.Category)
                {
                    foreach (var item in CommonSecurityTypeList)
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
            else//非第一次添加已创建的‘category’
            {
                // An existing set has its security types cleared and rebuilt, so deselected types
                // are dropped. For example, if A and B were saved and only B is ticked now, the
                // set ends up holding B only.
                var symbolSet = RskRule.SymbolSets.FirstOrDefault(i => i.SetType == RuleSetType.Normal);
                symbolSet.ValueType = (IsStandType) ? RuleSetValueType.Category : RuleSetValueType.Symbols;
                symbolSet.SecurityTypes.Clear();
                symbolSet.AccountType = RuleSymbolSetType.All;

                if (IsStandType)
                {
                    foreach (var item in CommonSecurityTypeList)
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






            //创建category
            if (!RskRule.SymbolSets.Any(i => i.SetType == RuleSetType.White))
            {
                var symbolSet = new SymbolSet
                {
                    SetType = RuleSetType.White,
                    ValueType = (IsStandTypeOther) ? RuleSetValueType.Category : RuleSetValueType.Symbols,
                    AccountType = RuleSymbolSetType.All
                };

                //标准
                if (symbolSet.ValueType == RuleSetValueType.Category)
                {
                    foreach (var item in CommonSecurityTypeBlackList)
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
                // A newly created White set already reflects the view, so the update block below
                // is skipped.
                return;
            }


            //非第一次添加已创建的‘category’
            {
                // Rewrites the existing White set in place: its value type, a cleared and rebuilt
                // list of ticked types, and AccountType All.
                var symbolSet = RskRule.SymbolSets.FirstOrDefault(i => i.SetType == RuleSetType.White);
                symbolSet.ValueType = (IsStandTypeOther) ? RuleSetValueType.Category : RuleSetValueType.Symbols;
                symbolSet.SecurityTypes.Clear();
                symbolSet.AccountType = RuleSymbolSetType.All;

                if (IsStandTypeOther)
                {
                    foreach (var item in CommonSecurityTypeBlackList)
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

        protected override void SetSymbolSets()
        {
            // Each set's value type is written through Set on the backing field, so the Other
            // setter's old-value capture and deferred handler do not run while loading.
            foreach (var item in RskRule.SymbolSets)
            {
                if (item.SetType == RuleSetType.Normal)
                {
                    Set(() => SelectedRuleSetValueType, ref ruleSetValueType, item.ValueType);
                    if (item.ValueType == RuleSetValueType.Category)
                    {
                        IsStandType = true;
                        IsNotStandType = false;

                        foreach (var itemType in item.SecurityTypes)
                        {

                            if (CommonSecurityTypeList.Any(i => itemType.TypeCode == i.Content.Code))
                            {
                                // Only type codes that appear in the list get ticked; stored codes
                                // with no matching entry are ignored.
                                CommonSecurityTypeList.FirstOrDefault(i => itemType.TypeCode == i.Content.Code).IsSelected = true;
                            }
                        }
                    }
                    else
                    {
                        IsStandType = false;
                        IsNotStandType = true;

                        // Futures is rebuilt from the RskSymbolSetList entries of this set type,
                        // matched by MdSymbol against ExFutureList; symbols not found there are
                        // skipped.
                        RskRule.Futures.Clear();
                        foreach (var set in RskSymbolSetList)
                        {
                            if (set.SetType == item.SetType)
                            {
                                var f = ExFutureList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (f != null)
                                {
                                    RskRule.Futures.Add(f);
                                }
                            }
                        }
                    }
                }
                else if (item.SetType == RuleSetType.White)
                {
                    Set(() => SelectedRuleSetValueTypeOther, ref ruleSetValueTypeOther, item.ValueType);
                    if (item.ValueType == RuleSetValueType.Category)
                    {
                        IsStandTypeOther = true;
                        IsNotStandTypeOther = false;

                        foreach (var itemType in item.SecurityTypes)
                        {

                            if (CommonSecurityTypeBlackList.Any(i => itemType.TypeCode == i.Content.Code))
                            {
                                // Ticks the matching entries of the second category list; codes
                                // with no match are ignored, as for the Normal set.
                                CommonSecurityTypeBlackList.FirstOrDefault(i => itemType.TypeCode == i.Content.Code).IsSelected = true;
                            }
                        }
                    }
                    else
                    {
                        IsStandTypeOther = false;
                        IsNotStandTypeOther = true;

                        // FuturesOther is rebuilt from the White entries of RskSymbolSetList in
                        // the same way as Futures is for the Normal set.
                        RskRule.FuturesOther.Clear();
                        foreach (var set in RskSymbolSetList)
                        {
                            if (set.SetType == item.SetType)
                            {
                                var f = ExFutureList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (f != null)
                                {
                                    RskRule.FuturesOther.Add(f);
                                }
                            }
                        }
                    }
                }
            }
        }

        void SetSpecialProperty()
        {
            // An empty or whitespace value selects the first contract type. When the JSON has no
            // ContractType key, the current selection is kept, which is already the first type
            // after the list's lazy fill.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                SelectedFutureContractType = FutureContractTypeList.FirstOrDefault();
                return;
            }
            if (JsonHelper.ToObject<Dictionary<string, object>>(RskRule.SpecialProperty).TryGetValue("ContractType", out object value))
            {
                // The stored value is parsed through its string form, so both an enum name and a
                // numeric string are accepted; a parsed number that is not in the list leaves the
                // selection at the enum's default value, because FirstOrDefault finds no match.
                if (Enum.TryParse(value.ToString(), out FutureContractType result))
                {
                    SelectedFutureContractType = FutureContractTypeList.FirstOrDefault(x => x == result);
                }
                else
                {
                    SelectedFutureContractType = FutureContractTypeList.FirstOrDefault();
                }
            }
        }

        void AddSpecialProperty()
        {
            // SpecialProperty is replaced with a dictionary holding only ContractType, so any
            // other keys stored before are dropped.
            var contractType = new Dictionary<string, object>();

            contractType.Add("ContractType", SelectedFutureContractType);
            RskRule.SpecialProperty = JsonHelper.ToJson(contractType, Newtonsoft.Json.Formatting.None);
        }


        /// <summary>
        /// 切换白名单规则类型
        /// </summary>
        void OnSelectedRuleSetValueType()
        {
            // Follows OnSelectedRuleSetValueTypeOther step for step, reading and restoring the
            // Other fields and deleting White entries; the difference is that a cancel raises
            // change notification for SelectedRuleSetValueType.
            if (ruleSetValueTypeOther == lastRuleSetValueTypeOther)
            {
                return;
            }

            if (CommonSecurityTypeBlackList.Any(i => i.IsSelected) || !RskRule.FuturesOther.IsEmpty())
            {
                MessageBoxResult messageBoxResult = MessageBoxEx.Show("当前集合不为空,是否确认切换,切换后当前集合清空？",
                    MessageBoxButton.OKCancel,
                    MessageBoxImage.Asterisk
                    );

                if (messageBoxResult == MessageBoxResult.OK)
                {
                    CommonSecurityTypeBlackList.ForEach(i =>
                    {
                        i.IsSelected = false;
                    });

                    if (!IsAddRule)
                    {
                        foreach (EX_FutureCommon item in RskRule.FuturesOther)
                        {
                            var symbolSet = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().FirstOrDefault(i => i.MdSymbol == item.MdSymbol && i.RuleID == RskRule.RuleID && i.CustomerID == RskRule.CustomerID && i.SetType == RuleSetType.White);

                            if (symbolSet != null)
                            {
                                HttpChannel.DeleteRskSymbolSet(symbolSet);
                            }
                        }
                    }

                    RskRule.FuturesOther.Clear();
                }
                else
                {
                    ruleSetValueTypeOther = lastRuleSetValueTypeOther;
                    // Raises change notification for the Normal set's property, even though the
                    // restored field belongs to the second set.
                    RaisePropertyChanged(() => SelectedRuleSetValueType, false);
                }
            }

            switch (ruleSetValueTypeOther)
            {
                case RuleSetValueType.Category:

                    IsStandTypeOther = true;
                    IsNotStandTypeOther = false;

                    break;
                case RuleSetValueType.Symbols:

                    IsStandTypeOther = false;
                    IsNotStandTypeOther = true;
                    break;
                default:
                    break;
            }
        }
    }
}
