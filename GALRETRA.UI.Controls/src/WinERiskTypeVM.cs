/*
 * View model for a security risk-type editor that turns security selection off when the rule's
 * template code is in EnableTemplateList. It listens to the rule's PropertyChanged, and each
 * RskTemplate change recomputes IsEnable. Setting IsEnable to false unselects every entry in
 * CommonSecurityTypeList and empties RskRule.Stocks. Validation needs a rule name and a template,
 * and only the User domain is offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public class WinERiskTypeVM : BaseSecurityRiskTypeVM
    {
        private bool isEnable;
        public List<string> EnableTemplateList { get; set; } = new List<string> { "E1" };

        public WinERiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win, rskRuleEditorType)
        {
            Title = "资产类别市值控制";
            // Only a RskTemplate change recomputes IsEnable. Template code E1 gives false, and any
            // other code or a null template gives true.
            rskRule.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "RskTemplate")
                {
                    IsEnable = !EnableTemplateList.Any(i => i == rskRule.RskTemplate?.TemplateCode);
                }
            };
        }
        public bool IsEnable
        {
            get => isEnable;
            set
            {
                Set(() => IsEnable, ref isEnable, value);
                // Turning it off clears the selections and stocks after the change is raised;
                // turning it back on restores nothing.
                if (value == false)
                {
                    CommonSecurityTypeList.ForEach(i =>
                    {
                        i.IsSelected = false;
                    });
                    RskRule.Stocks.Clear();
                }
            }
        }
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


        public override RuleSetType RuleSetType => RuleSetType.Normal;
        protected override void SetRuleDomainTypeList()
        {
            RuleDomainTypeList = this.Enums<RuleDomainType>().Where(i => i == RuleDomainType.User).ToList();
        }
    }
}
