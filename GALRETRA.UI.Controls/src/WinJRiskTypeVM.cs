/*
 * View model for a rule editor that stores a single RiskAction in SpecialProperty as JSON with an
 * action field; the default is Rejected. The constructor offers every RiskAction value.
 * InitModelToView reads the stored action after the base load, and ViewToModel writes it after the
 * base save. SelfMatchingTypeList is rebuilt in InitProperty with every item unselected.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public class WinJRiskTypeVM : BaseSecurityRiskTypeVM
    {
        public List<RiskAction> RiskActionList { get; set; } = new List<RiskAction>();
        public List<SelectorItem<SelfMatchingType>> SelfMatchingTypeList { get; set; } = new List<SelectorItem<SelfMatchingType>>();
        RiskAction riskAction = RiskAction.Rejected;
        public WinJRiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win, rskRuleEditorType)
        {
            Title = "防对敲控制";
            RiskActionList = this.Enums<RiskAction>().ToList();
        }
        public RiskAction RiskAction
        {
            get => riskAction;
            set
            {
                Set(() => RiskAction, ref riskAction, value);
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
        public override void InitModelToView()
        {
            // The base load runs first, so the action read from the rule's SpecialProperty through
            // RiskHelper is set last.
            base.InitModelToView();
            RiskAction = RiskHelper.GetRiskAction(RskRule.SpecialProperty);
        }
        public override void InitProperty()
        {
            SelfMatchingTypeList = this.Enums<SelfMatchingType>().Select(i =>
            {
                return new SelectorItem<SelfMatchingType>
                {
                    Content = i,
                    IsSelected = false
                };
            }).ToList();
            base.InitProperty();
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            // This runs after base.ViewToModel, so SpecialProperty ends up holding only the
            // action, as the enum name such as Rejected. Anything the base wrote there is
            // replaced.
            RskRule.SpecialProperty = new { action = RiskAction.ToString()}.ToJson();
        }
    }
}
