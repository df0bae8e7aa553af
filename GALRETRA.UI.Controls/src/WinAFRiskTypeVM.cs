/*
 * Edits a futures rule that adds a position-direction choice and a hedge-flag choice on top of
 * BaseFutureRiskTypeVM. InitModelToView calls the base first and then reads both choices from the
 * rule's SpecialProperty JSON. ViewToModel calls the base first and then writes them back as JSON.
 * CheckData validates a rule independently of the view state.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class WinAFRiskTypeVM : BaseFutureRiskTypeVM
    {
        private RiskDirectionType futurePositionType;

        /// <summary>
        /// Maps each direction to its display label for the direction selector; the constructor
        /// fills it once with the three entries All, Buy and Sell.
        /// </summary>
        private readonly Dictionary<RiskDirectionType, string> futurePositionTypeList =
            new Dictionary<RiskDirectionType, string>();

        public WinAFRiskTypeVM(RskRule rskRule, WindowBase win,
            RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期货持仓数量控制";
            futurePositionTypeList.Add(RiskDirectionType.All, "全部");
            futurePositionTypeList.Add(RiskDirectionType.Buy, "多仓");
            futurePositionTypeList.Add(RiskDirectionType.Sell, "空仓");
        }

        public RiskDirectionType FuturePositionType
        {
            get { return futurePositionType; }
            set
            {
                this.Set(() => FuturePositionType, ref futurePositionType, value);
            }
        }

        public Dictionary<RiskDirectionType, string> FuturePositionTypeList
        {
            get { return futurePositionTypeList; }
        }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        /// <summary>
        /// Returns the first failing message, or null when the rule is valid; the name is checked
        /// before the template, so a rule missing both reports only the name.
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
            // A blank SpecialProperty (for example a rule never saved through ViewToModel) falls
            // back to All for both direction and hedge flag.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                FuturePositionType = RiskDirectionType.All;
                RiskHedgeFlag = RiskHedgeFlag.All;
            }
            else
            {
                // A missing key leaves the matching property at its current value rather than
                // resetting it.
                var _specialProperty = RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();
                string side;
                if (_specialProperty.TryGetValue("Side", out side))
                {
                    FuturePositionType = RiskHelper.GetRiskDirectionTypeByString(side);
                }
                string hedgeFlag;
                if (_specialProperty.TryGetValue("HedgeFlag", out hedgeFlag))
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
            _dictionary.Add("Side", FuturePositionType.ToString());
            _dictionary.Add("HedgeFlag", RiskHedgeFlag.ToString());
            // Produces compact JSON such as {"Side":"Buy","HedgeFlag":"All"}; the values are enum
            // names, which InitModelToView hands to RiskHelper on the next load.
            RskRule.SpecialProperty = _dictionary.ToJson(Newtonsoft.Json.Formatting.None);
        }
    }
}
