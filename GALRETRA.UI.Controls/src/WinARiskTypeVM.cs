/*
 * Declares a rule editor view model that keeps the BaseSecurityRiskTypeVM editing flow, reports
 * its rule set type as Normal, and requires only a rule name and a template.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// AccountHoldQtyLimtShare
    /// </summary>
    public class WinARiskTypeVM : BaseSecurityRiskTypeVM
    {
        public WinARiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            this.Title = "证券持仓数量控制";
        }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        /// <summary>
        /// Returns null when the rule is valid; otherwise returns the first missing-field message.
        /// </summary>
        public override string CheckData(RskRule rskRule)
        {
            if (rskRule.RuleName.IsEmpty())
                return "请输入[风控名称]";
            if (rskRule.RskTemplate == null)
                return "请输入[控制指标]";
            return null;
        }
    }
}
