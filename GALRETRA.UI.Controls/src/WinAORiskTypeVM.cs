/*
 * Backs an editor for an option risk rule whose only extra setting is one position direction,
 * picked from four values. InitModelToView lets the base load the rule, then reads the direction
 * out of RskRule.SpecialProperty through RiskHelper. ViewToModel lets the base write back, then
 * replaces SpecialProperty with a compact JSON DirectionValue that holds the direction's enum
 * name. CheckData returns the first error message it finds, or null when the rule has both a name
 * and a template.
 */
using System.Collections.Generic;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls
{
    public class WinAORiskTypeVM : BaseOptionRiskTypeVM
    {
        #region 输入

        /// <summary>
        ///     持仓类型(总/买/卖/备兑)
        /// </summary>
        private RiskDirectionType optionPositionType;

        /// <summary>
        /// The choices offered for OptionPositionType, in display order; OptionPositionTypeList
        /// returns this same instance on every read.
        /// </summary>
        private readonly List<RiskDirectionType> optionPositionTypeList = new List<RiskDirectionType>
        {
            RiskDirectionType.All,
            RiskDirectionType.LongPosition,
            RiskDirectionType.ShortPosition,
            RiskDirectionType.CoveredPosition
        };

        #endregion

        #region 输出

        #endregion

        #region 初始化

        public WinAORiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期权持仓数量控制";
        }

        #endregion

        #region 方法

        /// <summary>
        /// Tests the rule passed in, not RskRule. The name is tested first, so a rule missing both
        /// a name and a template gets only the name message.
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
            OptionPositionType = RiskHelper.GetRiskDirectionType(RskRule.SpecialProperty);
        }

        public override void InitProperty()
        {
            base.InitProperty();
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            // Runs after the base call, so this JSON is what SpecialProperty holds when
            // ViewToModel returns.
            RskRule.SpecialProperty = new DirectionValue<string>(OptionPositionType.ToString()).ToJson(Formatting.None);
        }

        #endregion

        #region 输入绑定

        /// <summary>
        ///     持仓类型(总/买/卖/备兑)
        /// </summary>
        public RiskDirectionType OptionPositionType
        {
            get => optionPositionType;
            set => Set(() => OptionPositionType, ref optionPositionType, value);
        }

        /// <summary>
        ///     持仓类型(总/买/卖/备兑)
        /// </summary>
        public List<RiskDirectionType> OptionPositionTypeList => optionPositionTypeList;

        #endregion

        #region 输出属性

        public override RuleSetType RuleSetType => RuleSetType.Normal;

        #endregion
    }
}
