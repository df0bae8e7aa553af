/*
 * Backs the editor for the futures asset-class market-value rule. The view model titles the dialog
 * and limits the rule domain to Account. It also watches the edited rule, so that picking a
 * template whose code is in EnableTemplateList turns IsEnable off. Turning IsEnable off unselects
 * every common security type and empties the rule's Stocks, so those choices do not outlive a
 * template that disables them.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// 期货资产类别市值控制
    /// </summary>
    public class WinEFRiskTypeVM : BaseFutureRiskTypeVM
    {
        public WinEFRiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期货资产类别市值控制";

            rskRule.PropertyChanged += (sender, e) => {
                if (e.PropertyName == nameof(rskRule.RskTemplate))
                {
                    // A null template gives a null code, which matches nothing, so IsEnable
                    // becomes true. A template with code "E1" gives false.
                    IsEnable = !EnableTemplateList.Any(i => i == rskRule.RskTemplate?.TemplateCode);
                }
            };

        }

        bool isEnable;
        public List<string> EnableTemplateList { get; set; } = new List<string>() { "E1" };

        public bool IsEnable
        {
            get
            {
                return isEnable;
            }
            set
            {
                Set(() => IsEnable, ref isEnable, value);
                // Only the false case touches the selections. Setting true leaves the security
                // types and Stocks as they are.
                if (!value)
                {
                    this.CommonSecurityTypeList.ForEach(i => { i.IsSelected = false; });
                    RskRule.Stocks.Clear();
                }
            }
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

        protected override void SetRuleDomainTypeList()
        {
            // Only Account passes the filter, so the domain list holds at most one entry.
            RuleDomainTypeList = this.Enums<RuleDomainType>().Where(i => i == RuleDomainType.Account)
                .ToList();
        }
    }
}
