/*
 * Edits the anti-self-trade rule. The constructor fills the action list from the RiskAction enum,
 * and InitProperty offers only the OrganizationLevel self-matching type, unchecked.
 * InitModelToView loads the chosen RiskAction from SpecialProperty through RiskHelper after the
 * base load. ViewToModel replaces SpecialProperty with a JSON object holding only the action's
 * enum name.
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
    /// 防对敲控制
    /// </summary>
    public class WinJFRiskTypeVM : BaseFutureRiskTypeVM
    {
        public List<RiskAction> RiskActionList { get; set; } = new List<RiskAction>();
        public List<SelectorItem<SelfMatchingType>> SelfMatchingTypeList { get; set; } = new List<SelectorItem<SelfMatchingType>>();
        RiskAction riskAction;
        public WinJFRiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win, rskRuleEditorType)
        {
            Title = "防对敲控制";
            RiskActionList = this.Enums<RiskAction>().ToList();
        }

        public RiskAction RiskAction
        {
            get
            {
                return riskAction;
            }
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
            base.InitModelToView();
            // The whole SpecialProperty text goes to RiskHelper. ViewToModel writes that text as
            // an object with a single RiskAction field.
            RiskAction = RiskHelper.GetRiskAction(RskRule.SpecialProperty);
        }

        public override void InitProperty()
        {
            // The filter keeps one value, so the checklist has a single item.
            SelfMatchingTypeList = this.Enums<SelfMatchingType>().Where(i => i == SelfMatchingType.OrganizationLevel)
                .Select(i => new SelectorItem<SelfMatchingType>()
                {
                    Content = i,
                    IsSelected = false,
                }).ToList();

            base.InitProperty();
        }



        public override void ViewToModel()
        {
            base.ViewToModel();

            // Any other keys previously in SpecialProperty are dropped, because the object is
            // rebuilt from RiskAction alone.
            RskRule.SpecialProperty = new
            {
                RiskAction = this.RiskAction.ToString()
            }.ToJson();
        }
    }
}
