/*
 * Security-rule editor view model with its own title, the Normal rule-set type and a two-field
 * validity check.
 */
namespace GALRETRA.UI.Controls
{
    using CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System.Windows;

    public class WinCRiskTypeVM : BaseSecurityRiskTypeVM
    {
        public WinCRiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win,rskRuleEditorType)
        {
            Title = "证券持仓市值控制";
        }

        public override RuleSetType RuleSetType => RuleSetType.Normal;


        /// <summary>
        /// A rule with an empty name reports that first, even when its template is also missing. A
        /// null result means the rule passed.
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
