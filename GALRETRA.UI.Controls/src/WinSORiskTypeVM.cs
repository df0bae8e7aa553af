/*
 * Edits a rule that holds two symbol sets, a Normal one and a White one, each being either a list
 * of security categories or a list of individual symbols. Changing the White set's value type asks
 * for confirmation when that set already has content, then clears it and flips the
 * IsStandTypeOther/IsNotStandTypeOther flags the view binds to. InitModelToView loads both sets
 * from RskRule.SymbolSets into the category selectors and option lists before the base loads.
 * ViewToModel writes the ticked categories back, creating a set when none of that type exists.
 */
using System;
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
    /// 黑白名单交易控制
    /// </summary>
    public class WinSORiskTypeVM : BaseOptionRiskTypeVM
    {
        public WinSORiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, windowBase, rskRuleEditorType)
        {
            this.Title = "黑白名单控制";
        }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        #region Properties
        private RuleSetValueType ruleSetValueTypeOther;
        /// <summary>
        /// Holds the value from before the most recent set, so the deferred handler can detect a
        /// no-op and restore the old choice on cancel.
        /// </summary>
        private RuleSetValueType lastRuleSetValueTypeOther;
        /// <summary>
        /// 黑白名单
        /// </summary>
        public RuleSetValueType SelectedRuleSetValueTypeOther
        {
            get { return ruleSetValueTypeOther; }
            set
            {
                // The handler is queued on the UI dispatcher rather than run inline, so it runs
                // after this setter returns, with the new value already stored and the change
                // notified.
                this.lastRuleSetValueTypeOther = ruleSetValueTypeOther;
                this.Set(() => SelectedRuleSetValueTypeOther, ref ruleSetValueTypeOther, value);
                DispatcherHelper.UIDispatcher.BeginInvoke((Action)(() =>
                {
                    this.OnSelectedRuleSetValueTypeOther();
                }));
            }
        }

        public void OnSelectedRuleSetValueTypeOther()
        {

            // The same value as before, e.g. Category set again over Category, leaves nothing to
            // clear or switch.
            if (this.ruleSetValueTypeOther == lastRuleSetValueTypeOther)
                return;

            // Content means any ticked category in CommonSecurityTypeBlackList or any symbol in
            // OptionsOther.
            if (this.CommonSecurityTypeBlackList.Any(i => i.IsSelected) || !this.RskRule.OptionsOther.IsEmpty())
            {
                MessageBoxResult result = MessageBoxEx.Show("当前集合不为空,是否确认切换,切换后当前集合清空？", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                if (result == MessageBoxResult.OK)
                {
                    this.CommonSecurityTypeBlackList.ForEach(i => i.IsSelected = false);

                    // For a rule that is not new, each White entry cached in DataCoach for this
                    // rule, customer and symbol is passed to HttpChannel.DeleteRskSymbolSet; a new
                    // rule skips this step.
                    if (!this.IsAddRule)
                    {
                        foreach (EX_Option item in this.RskRule.OptionsOther)
                        {
                            RskSymbolSet rskSymbolSet = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().FirstOrDefault(i => i.MdSymbol == item.MdSymbol && i.RuleID == this.RskRule.RuleID && i.CustomerID == this.RskRule.CustomerID && i.SetType == RuleSetType.White);
                            if (rskSymbolSet != null)
                            {
                                HttpChannel.DeleteRskSymbolSet(rskSymbolSet);
                            }
                        }
                    }
                    this.RskRule.OptionsOther.Clear();
                }
                else
                {
                    // Cancel writes the field directly so the setter is not re-entered and the
                    // handler is not queued again, then notifies the view so the selector shows
                    // the old value.
                    ruleSetValueTypeOther = lastRuleSetValueTypeOther;
                    this.RaisePropertyChanged(() => SelectedRuleSetValueTypeOther);
                }
            }

            // Runs after both confirm and cancel, so the flags follow whichever value is now
            // current; other value types leave the flags unchanged.
            switch (ruleSetValueTypeOther)
            {
                case RuleSetValueType.Category:
                    this.IsStandTypeOther = true;
                    this.IsNotStandTypeOther = false;
                    break;
                case RuleSetValueType.Symbols:
                    this.IsStandTypeOther = false;
                    this.IsNotStandTypeOther = true;
                    break;
            }
        }

        /// <summary>
        /// View flags for the White set, always set opposite to each other: category selection at
        /// start, symbol selection when the value type is Symbols.
        /// </summary>
        private bool isNotStandTypeOther = false;
        public bool IsNotStandTypeOther
        {
            get { return isNotStandTypeOther; }
            set { this.Set(() => IsNotStandTypeOther, ref isNotStandTypeOther, value); }
        }

        private bool isStandTypeOther = true;
        public bool IsStandTypeOther
        {
            get { return isStandTypeOther; }
            set { this.Set(() => IsStandTypeOther, ref isStandTypeOther, value); }
        }

        #endregion

        #region Interface methods
        /// <summary>
        /// Only a name and a template are required; empty symbol sets pass.
        /// </summary>
        public override string CheckData(RskRule rskRule)
        {
            if (rskRule.RuleName.IsEmpty())
                return "请输入[风控名称]";
            if (rskRule.RskTemplate == null)
                return "请输入[控制指标]";

            return null;
        }

        public override void InitModelToView()
        {
            // Each SymbolSet is handled by its SetType and other types are ignored; if several
            // sets share a type, the later one sets the value type and flags.
            foreach (SymbolSet item in this.RskRule.SymbolSets)
            {
                #region 标准/排除
                if (item.SetType == RuleSetType.Normal)
                {
                    // The Normal set's value type goes to the base selector and its flags.
                    this.Set<RuleSetValueType>(() => SelectedRuleSetValueType, ref ruleSetValueType, item.ValueType);
                    if (item.ValueType == RuleSetValueType.Category)
                    {
                        this.IsStandType = true;
                        this.IsNotStandType = false;

                        //Step1.选择证券类型
                        foreach (RskSecurityType itemType in item.SecurityTypes)
                        {
                            // Each stored category code ticks the matching entry in
                            // CommonSecurityTypeList, and codes with no match are skipped;
                            // existing ticks are not cleared first.
                            if (CommonSecurityTypeList.Any(i => itemType.TypeCode == i.Content.Code))
                            {
                                CommonSecurityTypeList.FirstOrDefault(i => itemType.TypeCode == i.Content.Code).IsSelected = true;
                            }
                        }
                    }
                    else
                    {
                        this.IsStandType = false;
                        this.IsNotStandType = true;
                        // Options is rebuilt from RskSymbolSetList entries of the same set type,
                        // keeping only symbols found in ExOptionList; e.g. three stored Normal
                        // entries with one unknown symbol give two options.
                        this.RskRule.Options.Clear();
                        //Step2.获得证券列表
                        foreach (RskSymbolSet set in this.RskSymbolSetList)
                        {
                            if (set.SetType == item.SetType)
                            {
                                EX_Option obj = this.ExOptionList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (obj != null) this.RskRule.Options.Add(obj);
                            }
                        }
                    }
                }
                #endregion

                #region others
                if (item.SetType == RuleSetType.White)
                {
                    // Set goes through the field, not the SelectedRuleSetValueTypeOther setter, so
                    // loading a stored value notifies the view without queuing the
                    // confirm-and-clear handler, which would otherwise see existing content and
                    // prompt.
                    this.Set<RuleSetValueType>(() => SelectedRuleSetValueTypeOther, ref ruleSetValueTypeOther, item.ValueType);
                    if (item.ValueType == RuleSetValueType.Category)
                    {
                        this.IsStandTypeOther = true;
                        this.IsNotStandTypeOther = false;

                        //Step1.选择证券类型
                        foreach (RskSecurityType itemType in item.SecurityTypes)
                        {
                            // Works as in the Normal branch, but against
                            // CommonSecurityTypeBlackList.
                            if (CommonSecurityTypeBlackList.Any(i => itemType.TypeCode == i.Content.Code))
                            {
                                CommonSecurityTypeBlackList.FirstOrDefault(i => itemType.TypeCode == i.Content.Code).IsSelected = true;
                            }
                        }
                    }
                    else
                    {
                        this.IsStandTypeOther = false;
                        this.IsNotStandTypeOther = true;
                        // Rebuilds OptionsOther from White entries in RskSymbolSetList, matched to
                        // ExOptionList by MdSymbol.
                        this.RskRule.OptionsOther.Clear();
                        //Step2.获得证券列表
                        foreach (RskSymbolSet set in this.RskSymbolSetList)
                        {
                            if (set.SetType == item.SetType)
                            {
                                EX_Option obj = this.ExOptionList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (obj != null) this.RskRule.OptionsOther.Add(obj);
                            }
                        }
                    }
                }
                #endregion
            }
            // Base loading runs only after both sets have been applied.
            base.InitModelToView();
        }

        public override void ViewToModel()
        {
            // Base fields are copied first. Only ValueType and SecurityTypes of each set are
            // written below, while the symbol lists stay in Options and OptionsOther.
            base.ViewToModel();
            #region 标准/排除
            // With no Normal set yet, one is created from IsStandType, and the ticked categories
            // are added only in category mode.
            if (!this.RskRule.SymbolSets.Any(i => i.SetType == RuleSetType.Normal))
            {
                SymbolSet symbolSet = new SymbolSet();
                symbolSet.SetType = RuleSetType.Normal;
                symbolSet.ValueType = this.IsStandType ? RuleSetValueType.Category : RuleSetValueType.Symbols;
                //Step1. 选中的证券类型
                if (symbolSet.ValueType == RuleSetValueType.Category)
                {
                    foreach (SelectorItem<CommonSecurityType> itemCode in this.CommonSecurityTypeList)
                    {
                        if (itemCode.IsSelected == true)
                        {
                            symbolSet.SecurityTypes.Add(new RskSecurityType() { TypeCode = itemCode.Content.Code, Source = itemCode.Content.SecurityTypeSource });
                        }
                    }
                }
                this.RskRule.SymbolSets.Add(symbolSet);
            }
            else
            {
                // An existing Normal set has its SecurityTypes cleared first, so switching to
                // Symbols leaves it with no categories; e.g. two ticked categories in category
                // mode give exactly two entries.
                SymbolSet symbolSet = this.RskRule.SymbolSets.FirstOrDefault(i => i.SetType == RuleSetType.Normal);
                symbolSet.ValueType = this.IsStandType ? RuleSetValueType.Category : RuleSetValueType.Symbols;
                symbolSet.SecurityTypes.Clear();
                if (this.IsStandType)
                {
                    foreach (SelectorItem<CommonSecurityType> itemCode in this.CommonSecurityTypeList)
                    {
                        if (itemCode.IsSelected == true)
                        {
                            symbolSet.SecurityTypes.Add(new RskSecurityType() { TypeCode = itemCode.Content.Code, Source = itemCode.Content.SecurityTypeSource });
                        }
                    }
                }
            }
            #endregion

            #region others
            // The White set follows the same create-or-update rule, driven by IsStandTypeOther and
            // CommonSecurityTypeBlackList.
            if (!this.RskRule.SymbolSets.Any(i => i.SetType == RuleSetType.White))
            {
                SymbolSet symbolSet = new SymbolSet();
                symbolSet.SetType = RuleSetType.White;
                symbolSet.ValueType = this.IsStandTypeOther ? RuleSetValueType.Category : RuleSetValueType.Symbols;
                //Step1. 选中的证券类型
                if (symbolSet.ValueType == RuleSetValueType.Category)
                {
                    foreach (SelectorItem<CommonSecurityType> itemCode in this.CommonSecurityTypeBlackList)
                    {
                        if (itemCode.IsSelected == true)
                        {
                            symbolSet.SecurityTypes.Add(new RskSecurityType() { TypeCode = itemCode.Content.Code, Source = itemCode.Content.SecurityTypeSource });
                        }
                    }
                }
                this.RskRule.SymbolSets.Add(symbolSet);
            }
            else
            {
                // The update path clears and then refills, so categories that are no longer ticked
                // drop out of the stored set.
                SymbolSet symbolSet = this.RskRule.SymbolSets.FirstOrDefault(i => i.SetType == RuleSetType.White);
                symbolSet.ValueType = this.IsStandTypeOther ? RuleSetValueType.Category : RuleSetValueType.Symbols;
                symbolSet.SecurityTypes.Clear();
                if (this.IsStandTypeOther)
                {
                    foreach (SelectorItem<CommonSecurityType> itemCode in this.CommonSecurityTypeBlackList)
                    {
                        if (itemCode.IsSelected == true)
                        {
                            symbolSet.SecurityTypes.Add(new RskSecurityType() { TypeCode = itemCode.Content.Code, Source = itemCode.Content.SecurityTypeSource });
                        }
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
