/*
 * Backs an editor for a risk rule whose extra setting is one RiskAction. InitModelToView reads the
 * action from RskRule.SpecialProperty through RiskHelper after the base has loaded the rule.
 * ViewToModel replaces SpecialProperty with a compact JSON ActionValue that holds the action's
 * enum name. The constructor offers every RiskAction value, and InitProperty builds a one-item
 * self-matching list before the base initialization.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls
{
    public class WinJORiskTypeVM : BaseOptionRiskTypeVM
    {
        #region 输入

        public List<RiskAction> RiskActionList { get; set; } = new List<RiskAction>();

        public List<SelectorItem<SelfMatchingType>> SelfMatchingTypeList { get; set; } = new List<SelectorItem<SelfMatchingType>>();

        #endregion

        #region 输出

        /// <summary>
        /// 反程序化下单行为
        /// </summary>
        private RiskAction riskAction;

        #endregion

        #region 初始化

        /// <summary>
        ///     构造函数
        /// </summary>
        public WinJORiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "防对敲控制";
            // All RiskAction members, in LinqExtend.Enums order.
            RiskActionList = LinqExtend.Enums<RiskAction>(this).ToList();
        }

        #endregion

        #region 方法

        /// <summary>
        /// Returns the name message before the template message; null means both are present.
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
            RiskAction = RiskHelper.GetRiskAction(RskRule.SpecialProperty);
        }

        public override void InitProperty()
        {
            // Filters down to ST_CancelTaker only, so the list holds a single unchecked item; it
            // is rebuilt each time InitProperty runs.
            SelfMatchingTypeList = LinqExtend.Enums<SelfMatchingType>(this).Where(i => i == SelfMatchingType.ST_CancelTaker).Select(i => new SelectorItem<SelfMatchingType>
            {
                Content = i,
                IsSelected = false
            }).ToList();
            base.InitProperty();
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            // Assigned after the base call, so this JSON is what remains in SpecialProperty.
            RskRule.SpecialProperty = new ActionValue<string>(RiskAction.ToString()).ToJson(Formatting.None);
        }

        #endregion

        #region 输入绑定



        /// <summary>
        /// 反程序化下单行为
        /// </summary>
        public RiskAction RiskAction
        {
            get => riskAction;
            set => Set(() => RiskAction, ref riskAction, value);
        }

        #endregion

        #region 输出属性

        public override RuleSetType RuleSetType => RuleSetType.Normal;

        #endregion
    }
}
