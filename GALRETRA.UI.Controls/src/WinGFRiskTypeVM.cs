/*
 * Edits the futures trade-volume rule, with a quota (Single or Day) and an order side (All, Buy or
 * Sell) stored as a JSON dictionary in the rule's SpecialProperty. InitModelToView loads both
 * after the base load, and ViewToModel saves them after the base save. CheckData validates only
 * the name and template.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// 期货交易量控制
    /// </summary>
    public class WinGFRiskTypeVM : BaseFutureRiskTypeVM
    {
        /// <summary>
        /// A rule with a blank SpecialProperty shows these field defaults, because InitModelToView
        /// returns early without resetting them.
        /// </summary>
        RiskDirectionType? selectedRiskOrderSide = RiskDirectionType.All;
        RiskQuota? selectedRiskQuota = RiskQuota.Single;

        public WinGFRiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期货交易量控制";
            RiskQuotas = this.Enums<RiskQuota>().ToObservableCollection();

            RiskOrderSides = new ObservableCollection<RiskDirectionType>();
            RiskOrderSides.Add(RiskDirectionType.All);
            RiskOrderSides.Add(RiskDirectionType.Buy);
            RiskOrderSides.Add(RiskDirectionType.Sell);
        }

        public ObservableCollection<RiskDirectionType> RiskOrderSides { get; set; }

        public ObservableCollection<RiskQuota> RiskQuotas { get; set; }

        public override RuleSetType RuleSetType => RuleSetType.Normal;

        public RiskDirectionType? SelectedRiskOrderSide
        {
            get
            {
                return selectedRiskOrderSide;
            }
            set
            {
                Set(() => SelectedRiskOrderSide, ref selectedRiskOrderSide, value);
            }
        }

        public RiskQuota? SelectedRiskQuota
        {
            get
            {
                return selectedRiskQuota;
            }
            set
            {
                Set(() => SelectedRiskQuota, ref selectedRiskQuota, value);
            }
        }

        /// <summary>
        /// The quota and side selectors are not checked here. A null selection passes and
        /// ViewToModel saves it as the enum's zero value.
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

            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                return;
            }
            var dic = RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();

            string quota;
            // Exact "Day" picks Day and any other text picks Single. A missing key leaves the
            // current quota.
            if (dic.TryGetValue("Quota", out quota))
            {
                if (quota == "Day")
                {
                    this.SelectedRiskQuota = RiskQuota.Day;
                }
                else if (quota == "Single")
                {
                    this.SelectedRiskQuota = RiskQuota.Single;
                }
                else
                {
                    this.SelectedRiskQuota = RiskQuota.Single;
                }
            }

            string side;
            // The side text is converted by RiskHelper. Without the key, the selection stays as it
            // was.
            if (dic.TryGetValue("Side", out side))
            {
                this.SelectedRiskOrderSide = RiskHelper.GetRiskDirectionTypeByString(side);
            }
        }

        public override void ViewToModel()
        {
            base.ViewToModel();

            // The keys Quota and Side match those InitModelToView reads, so the settings reload
            // only if the values serialize to the text the reader compares against.
            var specialJson = new Dictionary<string,object>();
            specialJson.Add("Quota",this.SelectedRiskQuota.GetValueOrDefault());
            specialJson.Add("Side",this.SelectedRiskOrderSide.GetValueOrDefault());

            RskRule.SpecialProperty = specialJson.ToJson();
        }
    }
}
