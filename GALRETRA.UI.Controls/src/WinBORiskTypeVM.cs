/*
 * Backs an editor for an option risk rule with one extra setting, a position direction picked from
 * All, Long, Short or Covered. The direction travels through RskRule.SpecialProperty. On load,
 * RiskHelper parses it after the base has filled the shared fields. On save, it is written as a
 * compact JSON DirectionValue of the enum name after the base has run. Validation needs only a
 * rule name and a template.
 */
using System.Collections.Generic;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls
{
    public class WinBORiskTypeVM : BaseOptionRiskTypeVM
    {
        #region 输入

        /// <summary>
        ///     持仓类型(总/买/卖/备兑)
        /// </summary>
        private RiskDirectionType optionPositionType;

        /// <summary>
        /// A fixed option list for the direction selector; it is readonly and exposed without a
        /// copy through OptionPositionTypeList.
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

        public WinBORiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期权持仓成本控制";
        }

        #endregion

        #region 方法

        /// <summary>
        /// Returns one message for the first missing field, name before template; null means the
        /// rule passes.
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
            // Overwrites SpecialProperty after base.ViewToModel, so any value the base left there
            // is replaced by the direction JSON.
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
