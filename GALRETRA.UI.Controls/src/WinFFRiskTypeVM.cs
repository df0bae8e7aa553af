/*
 * Edits the futures trade-amount rule, whose extra settings are a quota (Single or Day) and an
 * order side (All, Buy or Sell). Both are kept as a JSON dictionary in the rule's SpecialProperty.
 * InitModelToView reads that dictionary into SelectedRiskQuota and SelectedRiskOrderSide after the
 * base load. CheckData requires both to be chosen, and ViewToModel writes them back after the base
 * save. The two collections feed the selectors, and the side list is fixed to three values in that
 * order.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// 期货交易额控制
    /// </summary>
    public class WinFFRiskTypeVM : BaseFutureRiskTypeVM
    {
       
        /// <summary>
        /// These defaults hold until InitModelToView finds a saved value, so a new rule starts as
        /// All and Single.
        /// </summary>
        RiskDirectionType? selectedRiskOrderSide = RiskDirectionType.All;
        RiskQuota? selectedRiskQuota = RiskQuota.Single;
        public WinFFRiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期货交易额控制";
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

            // Checks run in order and only the first failing message is returned. A selector
            // cleared to null fails here.
            if (!SelectedRiskQuota.HasValue)
            {
                return "请选择[额度]";
            }

            if (!SelectedRiskOrderSide.HasValue)
            {
                return "请选择[方向]";
            }
            
            return null;
        }

        public override void InitModelToView()
        {
            base.InitModelToView();

            // A blank SpecialProperty means nothing was saved, so both selections reset to their
            // defaults and parsing is skipped.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                this.SelectedRiskOrderSide = RiskDirectionType.All;
                this.SelectedRiskQuota = RiskQuota.Single;

                return;
            }
            var dic = RskRule.SpecialProperty.ToObject<Dictionary<string,string>>();

            string quota;
            // Only the exact text "Day" picks Day. "Single" or any other text picks Single, and a
            // missing key leaves the current quota untouched.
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
            // The side text is converted by RiskHelper. Without the key, the current side stays.
            if (dic.TryGetValue("Side", out side))
            {
                this.SelectedRiskOrderSide = RiskHelper.GetRiskDirectionTypeByString(side);
            }
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            var specialJson = new Dictionary<string, object>();
            // GetValueOrDefault writes the enum's zero value for a null selection. The reader
            // compares the quota with "Day" and "Single", so a saved Day rule reloads as Day only
            // if ToJson writes enum names.
            specialJson.Add("Quota", this.SelectedRiskQuota.GetValueOrDefault());
            specialJson.Add("Side", this.SelectedRiskOrderSide.GetValueOrDefault());

            RskRule.SpecialProperty = specialJson.ToJson();
        }
    }
}
