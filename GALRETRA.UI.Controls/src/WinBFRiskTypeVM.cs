/*
 * Edits a futures rule whose only extra setting is the hedge flag, stored in the rule's
 * SpecialProperty JSON. InitModelToView runs the base load and then reads the flag, and
 * ViewToModel runs the base save and then writes it.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class WinBFRiskTypeVM : BaseFutureRiskTypeVM
    {
        public WinBFRiskTypeVM(RskRule rskRule, WindowBase win,
            RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期货持仓成本控制";
        }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        /// <summary>
        /// Returns the first failing message, or null when valid; the name is checked before the
        /// template.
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
            base.InitModelToView();
            // Without stored properties the hedge flag defaults to All; with them, a missing
            // HedgeFlag key keeps the current value.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                RiskHedgeFlag = RiskHedgeFlag.All;
            }
            else
            {
                Dictionary<string, string> _dictionary =
                    RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();
                string hedgeFlag;
                if (_dictionary.TryGetValue("HedgeFlag", out hedgeFlag))
                {
                    RiskHedgeFlag = RiskHelper.GetRiskHedgeFlagByString(hedgeFlag);
                }
            }
        }

        public override void InitProperty()
        {
            base.InitProperty();
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            Dictionary<string, object> _dictionary = new Dictionary<string, object>();
            _dictionary.Add("HedgeFlag", RiskHedgeFlag.ToString());
            // Replaces the whole SpecialProperty with a single compact entry, for example
            // {"HedgeFlag":"All"}.
            RskRule.SpecialProperty = _dictionary.ToJson(Newtonsoft.Json.Formatting.None);
        }
    }
}
