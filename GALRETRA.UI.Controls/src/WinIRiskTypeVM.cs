/*
 * View model for a rule that restricts trading sides, which it keeps as JSON in the rule's
 * SpecialProperty under the key Sides. InitProperty builds the selectable sides, and
 * InitModelToView ticks those named in the stored JSON. ViewToModel writes the ticked sides back
 * before the base class does its own copy. InitModelToView matches against TRXSideList, so
 * InitProperty must run first or nothing gets ticked. Validation needs a rule name and a template.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public class WinIRiskTypeVM : BaseSecurityRiskTypeVM
    {
        /// <summary>
        /// Starts empty and is replaced with a new list by InitProperty, not filled in place.
        /// </summary>
        public List<SelectorItem<TRXSide>> TRXSideList { get; set; } = new List<SelectorItem<TRXSide>>();

        public WinIRiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win, rskRuleEditorType)
        {
            Title = "限制可以交易控制";
        }
        public override RuleSetType RuleSetType => RuleSetType.Normal;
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
            if (RskRule.SpecialProperty != null)
            {
                var keyValues = RskRule.SpecialProperty.ToObject<Dictionary<string, List<string>>>();
                // Stored names are matched against each enum value's ToString text. A name that
                // matches no offered side, such as one other than BUY, SELL or Redemption, is
                // skipped.
                if (keyValues.TryGetValue("Sides", out List<string> value))
                {
                    foreach (var item in value)
                    {
                        var firstOrDefault = TRXSideList.FirstOrDefault(i => item == i.Content.ToString());
                        if (firstOrDefault != null)
                        {
                            firstOrDefault.IsSelected = true;
                        }
                    }
                }
            }
            base.InitModelToView();
        }

        public override void InitProperty()
        {
            // Only these three sides can be restricted; all other TRXSide values are never offered.
            TRXSideList = this.Enums<TRXSide>().Where(i => i== TRXSide.BUY || i == TRXSide.SELL || i == TRXSide.Redemption).Select(i =>
            {
                return new SelectorItem<TRXSide>
                {
                    Content = i,
                    IsSelected = false
                };
            }).ToList();

            base.InitProperty();
        }

        public override void ViewToModel()
        {
            // The Sides key is written even as an empty list when nothing is ticked, and it
            // replaces any earlier SpecialProperty content.
            var jsonValuePairs = new Dictionary<string, object>();
            var sidelist = new List<string>();
            foreach (var item in TRXSideList)
            {
                if (item.IsSelected == true)
                {
                    sidelist.Add(item.Content.ToString());
                }
            }
            jsonValuePairs.Add("Sides", sidelist);
            RskRule.SpecialProperty = jsonValuePairs.ToJson();
            base.ViewToModel();
        }
    }
}
