/*
 * Backs the black and white list risk rule editor, which keeps two parallel sides. The white side
 * uses the base class's selectors, its value type and RskRule.Stocks. The black side uses the
 * members ending in Other, blackCommonSecurityTypes and RskRule.StocksOther. InitProperty builds
 * the black category selectors, InitModelToView loads both sides from the rule's symbol sets, and
 * SetSymbolSet writes them back. Changing the black value type goes through its setter, which
 * defers a confirmation that may clear the black side, delete its stored symbol sets on the server
 * or undo the choice.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class WinSRiskTypeVM : BaseSecurityRiskTypeVM
    {
        #region 属性绑定
        private bool isNotStandTypeOther;

        /// <summary>
        /// Holds the value from before the latest assignment through SelectedRuleSetValueTypeOther.
        /// OnSelectedRuleSetValueTypeOther compares against it to skip no-op changes and restores
        /// it on cancel.
        /// </summary>
        private RuleSetValueType lastRuleSetValueTypeOther;

        private RuleSetValueType ruleSetValueTypeOther;

        /// <summary>
        /// Black list category selectors grouped as a list of lists, the same shape as
        /// commonSecurityTypes, so CheckData, SetCommonTypeSelecter and ViewToModelAddSecurityTypes
        /// can take either side. InitProperty adds CommonSecurityTypeBlackList to it.
        /// </summary>
        private readonly List<List<SelectorItem<CommonSecurityType>>> blackCommonSecurityTypes = new List<List<SelectorItem<CommonSecurityType>>>();

        /// <summary>
        /// Starts true while isNotStandTypeOther starts false, so the black side shows category
        /// mode until InitModelToView or a value type change sets the flags.
        /// </summary>
        private bool isStandTypeOther = true;





        /// <summary>
        /// 标准集合下黑名单品种类型
        /// </summary>
        public List<SelectorItem<CommonSecurityType>> CommonSecurityTypeBlackList { get; set; } = new List<SelectorItem<CommonSecurityType>>();

        /// <summary>
        /// 非标准集合下警告标签
        /// </summary>
        public bool IsNotStandTypeOther
        {
            get
            {
                return isNotStandTypeOther;
            }
            set
            {
                Set(() => IsNotStandTypeOther, ref isNotStandTypeOther, value);
            }
        }

        /// <summary>
        /// 标准集合下警告标签
        /// </summary>
        public bool IsStandTypeOther
        {
            get
            {
                return isStandTypeOther;
            }
            set
            {
                Set(() => IsStandTypeOther, ref isStandTypeOther, value);
            }
        }

        /// <summary>
        /// 风控规则子操作类型
        /// </summary>
        public override RuleSetType RuleSetType
        {
            // Fixed to White; the black list is carried by the members ending in Other.
            get { return RuleSetType.White; }
        }

        /// <summary>
        /// 品种集合(黑名单)
        /// </summary>
        public RuleSetValueType SelectedRuleSetValueTypeOther
        {
            get
            {
                return ruleSetValueTypeOther;
            }
            set
            {
                // Recorded before Set, so assigning the current value leaves last equal to current
                // and the deferred check returns at once.
                lastRuleSetValueTypeOther = ruleSetValueTypeOther;
                Set(() => SelectedRuleSetValueTypeOther, ref ruleSetValueTypeOther, value);
                // Queued on the UI dispatcher, so the check and any prompt run after this setter
                // returns, not inside the binding update.
                DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                {
                    OnSelectedRuleSetValueTypeOther();
                }));
            }
        }

        #endregion 属性绑定

        #region 构造
        

        public WinSRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType) : base(rskRule, windowBase, rskRuleEditorType)
        {
            Title = "黑白名单控制";
        }

        #endregion 构造

        #region 功能函数

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns>检查失败原因</returns>
        public override string CheckData(RskRule rskRule)
        {
            // The checks run in order and the first failure's message is returned; null means the
            // data passed.
            if (rskRule.RuleName.IsEmpty())
            {
                return "请输入[风控名称]";
            }
            if (rskRule.RskTemplate == null)
            {
                return "请输入[控制指标]";
            }
            // Overlap is checked only between the selected category codes on the two sides; stock
            // lists are not compared. For example, if white selects codes A and B and black
            // selects B and C, Intersect yields B and the message ends with B.
            if (!commonSecurityTypes.IsNullOrEmpty() && !blackCommonSecurityTypes.IsNullOrEmpty())
            {
                List<string> scurityType = new List<string>();
                List<string> blackScurityType = new List<string>();

                IEnumerable<string> whiteCodes = commonSecurityTypes.Select(x => x.Where(y => y.IsSelected).Select(z => z.Content.Code)).SelectMany(t => t);
                scurityType.AddRange(whiteCodes);

                IEnumerable<string> blackCodes = blackCommonSecurityTypes.Select(x => x.Where(y => y.IsSelected).Select(z => z.Content.Code)).SelectMany(t => t);
                blackScurityType.AddRange(blackCodes);

                IEnumerable<string> membership = scurityType.Intersect(blackScurityType);
                if (membership.Count() > 0)
                {
                    return "黑白名单中添加了相同成员 " + string.Join(",", membership);
                }
            }

            return null;
        }

        /// <summary>
        /// 初始化数据（model to view）
        /// </summary>
        public override void InitModelToView()
        {
            // A set whose type is White fills the white side; every other set type fills the black
            // side.
            foreach (SymbolSet symbolSet in RskRule.SymbolSets)
            {
                if (symbolSet.SetType == RuleSetType.White)
                {
                    Set(() => SelectedRuleSetValueType, ref RuleSetValueType, symbolSet.ValueType);

                    if (symbolSet.ValueType == RuleSetValueType.Category)
                    {
                        IsStandType = true;
                        IsNotStandType = false;

                        SetCommonTypeSelecter(commonSecurityTypes, symbolSet.SecurityTypes);
                    }
                    else
                    {
                        IsStandType = false;
                        IsNotStandType = true;
                        // Stocks is rebuilt from the RskSymbolSetList entries of the same set
                        // type, each looked up in ExStockList by MdSymbol. Symbols with no match
                        // there are dropped, and each matching entry adds its own stock.
                        RskRule.Stocks.Clear();

                        foreach (RskSymbolSet set in this.RskSymbolSetList)
                        {
                            if (set.SetType == symbolSet.SetType)
                            {
                                EX_Stock stock = ExStockList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (stock != null)
                                {
                                    RskRule.Stocks.Add(stock);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Writes the backing field through Set instead of the
                    // SelectedRuleSetValueTypeOther setter, so loading neither updates
                    // lastRuleSetValueTypeOther nor queues the clear-and-confirm check.
                    Set(() => SelectedRuleSetValueTypeOther, ref ruleSetValueTypeOther, symbolSet.ValueType);

                    if (symbolSet.ValueType == RuleSetValueType.Category)
                    {
                        IsStandTypeOther = true;
                        IsNotStandTypeOther = false;

                        SetCommonTypeSelecter(blackCommonSecurityTypes, symbolSet.SecurityTypes);
                    }
                    else
                    {
                        IsStandTypeOther = false;
                        IsNotStandTypeOther = true;
                        // Same rebuild as on the white side, but into StocksOther.
                        RskRule.StocksOther.Clear();

                        foreach (RskSymbolSet set in this.RskSymbolSetList)
                        {
                            if (set.SetType == symbolSet.SetType)
                            {
                                EX_Stock stock = ExStockList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (stock != null)
                                {
                                    RskRule.StocksOther.Add(stock);
                                }
                            }
                        }
                    }
                }
            }
            // Runs only after both sides have been loaded from this rule.
            base.InitModelToView();
        }

        public override void InitProperty()
        {
            // The list is added before it has items. Because the same list object is added,
            // filling it later also shows up in blackCommonSecurityTypes.
            blackCommonSecurityTypes.Add(CommonSecurityTypeBlackList);
            base.InitProperty();
            // Filled via DeepCloneJson from CommonSecurityTypeList as it stands after
            // base.InitProperty.
            CommonSecurityTypeBlackList.AddRange(CommonSecurityTypeList.DeepCloneJson());
        }

        /// <summary>
        /// 品种集合下拉框 选择其他 执行操作
        /// </summary>
        public void OnSelectedRuleSetValueTypeOther()
        {
            // No real change, such as a setter call with the current value, needs no prompt.
            if (ruleSetValueTypeOther == lastRuleSetValueTypeOther)
            {
                return;
            }
            // A prompt is needed only when the black side already holds a selected category or a
            // stock.
            if (RuleSetBlackValid())
            {
                if (MessageBoxEx.Show("当前集合不为空,是否确认切换,切换后当前集合清空？", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.OK)
                {
                    CommonSecurityTypeBlackList.ForEach(i => i.IsSelected = false);
                    // For an existing rule, each black stock's stored symbol set is deleted on the
                    // server as soon as the user confirms, not on save. The set is matched by
                    // symbol, rule ID, customer ID and Black type.
                    if (!IsAddRule)
                    {
                        foreach (EX_Stock item in RskRule.StocksOther)
                        {
                            RskSymbolSet set = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().FirstOrDefault(i => i.MdSymbol == item.MdSymbol
                            && i.RuleID == this.RskRule.RuleID && i.CustomerID == this.RskRule.CustomerID && i.SetType == RuleSetType.Black);
                            if (set != null)
                            {
                                HttpChannel.DeleteRskSymbolSet(set);
                            }
                        }
                    }
                    RskRule.StocksOther.Clear();
                }
                else
                {
                    // Cancel restores the field directly, not through the setter, so no second
                    // check is queued. It then raises PropertyChanged so the selector shows the
                    // old value again.
                    ruleSetValueTypeOther = lastRuleSetValueTypeOther;
                    RaisePropertyChanged(() => SelectedRuleSetValueTypeOther);
                }
            }
            // Runs after a confirm or a cancel, so the flags match the final value; other value
            // types leave the flags as they were.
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
            }
        }

        /// <summary>
        /// 黑名单
        /// </summary>
        /// <returns></returns>
        protected bool RuleSetBlackValid()
        {
            // Looks only at the black side: any selected black category, or any stock in
            // StocksOther, makes this true.
            if (blackCommonSecurityTypes.Any(x => x.Any(y => y.IsSelected)) || !RskRule.StocksOther.IsEmpty())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes both sides back into the rule's symbol sets, the white side from
        /// commonSecurityTypes and the black side from blackCommonSecurityTypes.
        /// </summary>
        protected override void SetSymbolSet()
        {
            SymbolSet whiteSet = ViewToModelGetSymbolSet(RuleSetType.White);
            ViewToModelAddSecurityTypes(whiteSet, this.commonSecurityTypes);

            SymbolSet blackSet = ViewToModelGetSymbolSet(RuleSetType.Black);
            // The black value type follows IsStandTypeOther: true stores Category and false stores
            // Symbols.
            blackSet.ValueType = IsStandTypeOther ? RuleSetValueType.Category : RuleSetValueType.Symbols;
            ViewToModelAddSecurityTypes(blackSet, this.blackCommonSecurityTypes);
        }
        #endregion 功能函数
    }
}
