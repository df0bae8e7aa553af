/*
 * Backs an editor for an option risk rule whose extra setting is a set of checked option trade
 * types. InitProperty builds one unchecked SelectorItem for each OptionTradeType except UNKNOWN.
 * InitModelToView checks the items named in the stored JSON's Sides array. ViewToModel writes the
 * checked names back as {"Sides":[...]}. Both directions compare by the enum's ToString text, so a
 * saved name matches its item on reload.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls
{
    public class WinIORiskTypeVM : BaseOptionRiskTypeVM
    {
        #region 输入

        public List<SelectorItem<OptionTradeType>> OptionTradeTypeList { get; set; } = new List<SelectorItem<OptionTradeType>>();

        #endregion

        #region 初始化

        /// <summary>
        ///     构造函数
        /// </summary>
        public WinIORiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期权买卖控制";
        }

        #endregion

        #region 方法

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
            // Items are matched against the current OptionTradeTypeList, so InitProperty must
            // already have filled it; a stored name with no matching item is skipped.
            if (RskRule.SpecialProperty != null)
            {
                var dict = RskRule.SpecialProperty.ToObject<Dictionary<string, List<string>>>();
                List<string> sides;
                if (dict.TryGetValue("Sides", out sides))
                {
                    foreach (var item in sides)
                    {
                        var selectorItem = OptionTradeTypeList.FirstOrDefault(i => item == i.Content.ToString());
                        if (selectorItem != null)
                            selectorItem.IsSelected = true;
                    }
                }
            }
            // The base load runs only after the selections have been applied.
            base.InitModelToView();
        }

        public override void InitProperty()
        {
            // Replaces the list with fresh unchecked items, so any earlier selections are dropped;
            // UNKNOWN is never offered.
            OptionTradeTypeList = LinqExtend.Enums<OptionTradeType>(this).Where(i => i != OptionTradeType.UNKNOWN)
                .Select(i => new SelectorItem<OptionTradeType>
                 {
                     Content = i,
                     IsSelected = false
                 }).ToList();
            base.InitProperty();
        }

        public override void ViewToModel()
        {
            //特有的序列化
            var dict = new Dictionary<string, object>();
            var sides = new List<string>();
            // Names are collected in list order; with nothing checked, Sides is written as an
            // empty array.
            foreach (var item in OptionTradeTypeList)
            {
                if (item.IsSelected)
                {
                    sides.Add(item.Content.ToString());
                }
            }
            dict.Add("Sides", sides);
            RskRule.SpecialProperty = dict.ToJson(Formatting.None);
            // SpecialProperty is already set to the new Sides JSON when the base save runs.
            base.ViewToModel();
        }

        #endregion

        #region 输出属性

        public override RuleSetType RuleSetType => RuleSetType.Normal;

        #endregion
    }
}
