/*
 * Edits a futures execution-price risk rule. The constructor fills the quota, direction and
 * price-type pick lists. InitModelToView reads the rule's extra settings from the JSON in
 * RskRule.SpecialProperty into the selections. ViewToModel writes them back under the same keys:
 * Quota, Side, PriceType and HedgeFlag. CheckData validates the rule and the selections, and
 * returns the first problem as a message or null when everything passes. The key names must stay
 * identical in both methods, or saved values will not load.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALRETRA.UI.Control
{
    /// <summary>
    /// 穿透式风控 (期货)
    /// </summary>
    public class WinHFRiskTypeVM : GALRETRA.UI.Controls.BaseFutureRiskTypeVM
    {
        RiskPriceType riskPriceType;
        ObservableCollection<RiskPriceType> riskPriceTypes;
        /// <summary>
        /// These defaults, All and Single, remain in effect when a rule has no stored
        /// SpecialProperty.
        /// </summary>
        GALRETRA.UI.Controls.RiskDirectionType? selectedRiskOrderSide = GALRETRA.UI.Controls.RiskDirectionType.All;
        RiskQuota? selectedRiskQuota = RiskQuota.Single;

        public WinHFRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType) : base(rskRule, windowBase, rskRuleEditorType)
        {
            this.Title = "期货执行价格控制";
            this.RiskQuotas = this.Enums<RiskQuota>().ToObservableCollection();
            // The direction list is built by hand in the order All, Buy, Sell.
            this.RiskOrderSides = new ObservableCollection<Controls.RiskDirectionType>();
            this.RiskOrderSides.Add(GALRETRA.UI.Controls.RiskDirectionType.All);
            this.RiskOrderSides.Add(GALRETRA.UI.Controls.RiskDirectionType.Buy);
            this.RiskOrderSides.Add(GALRETRA.UI.Controls.RiskDirectionType.Sell);
            this.RiskPriceTypes = this.Enums<RiskPriceType>().ToObservableCollection();
        }

        /// <summary>
        /// 方向
        /// </summary>
        public ObservableCollection<GALRETRA.UI.Controls.RiskDirectionType> RiskOrderSides { get; set; }

        public RiskPriceType RiskPriceType
        {
            get
            {
                return this.riskPriceType;
            }

            set
            {
                this.Set(() => this.RiskPriceType, ref this.riskPriceType, value);
            }
        }

        public ObservableCollection<RiskPriceType> RiskPriceTypes
        {
            get
            {
                return this.riskPriceTypes;
            }

            set
            {
                this.Set(() => this.RiskPriceTypes, ref this.riskPriceTypes, value);
            }
        }

        /// <summary>
        /// 风控指标
        /// </summary>
        public ObservableCollection<RiskQuota> RiskQuotas { get; set; }

        /// <summary>
        /// This editor always reports the Normal rule set, whatever rule it holds.
        /// </summary>
        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        public GALRETRA.UI.Controls.RiskDirectionType? SelectedRiskOrderSide
        {
            get
            {
                return this.selectedRiskOrderSide;
            }

            set
            {
                this.Set(() => this.SelectedRiskOrderSide, ref this.selectedRiskOrderSide, value);
            }
        }

        public RiskQuota? SelectedRiskQuota
        {
            get
            {
                return this.selectedRiskQuota;
            }

            set
            {
                this.Set(() => this.SelectedRiskQuota, ref this.selectedRiskQuota, value);
            }
        }

        /// <summary>
        /// 检查数据有效性
        /// </summary>
        /// <param name="rskRule"></param>
        /// <returns></returns>
        public override string CheckData(RskRule rskRule)
        {
            // The checks run in order and stop at the first failure. A rule with no name reports
            // only the name message, even if other fields are also missing.
            if (rskRule.RuleName.IsEmpty())
            {
                return "请输入[风控名称]";
            }

            if (rskRule.RskTemplate == null)
            {
                return "请输入[控制指标]";
            }

            // Both selections are nullable, so a cleared combo box is caught here instead of being
            // saved as a default.
            if (this.SelectedRiskQuota == null)
            {
                return "请选择[额度]";
            }

            if (this.SelectedRiskOrderSide == null)
            {
                return "请选择[方向]";
            }

            return null;
        }

        public override void InitModelToView()
        {
            base.InitModelToView();
            // With a null, empty or whitespace SpecialProperty, the base values and the field
            // defaults stay in place.
            if (string.IsNullOrWhiteSpace(this.RskRule.SpecialProperty))
            {
                return;
            }

            // Every stored value is read back as a string, whatever type was written.
            var dic = this.RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();

            string Quota;
            // A missing Quota key leaves the current selection. "Day" maps to Day, and every other
            // value, including unknown text, maps to Single.
            if (dic.TryGetValue("Quota", out Quota))
            {
                if (Quota == "Day")
                {
                    this.SelectedRiskQuota = RiskQuota.Day;
                }
                else if (Quota == "Single")
                {
                    this.SelectedRiskQuota = RiskQuota.Single;
                }
                else
                {
                    this.SelectedRiskQuota = RiskQuota.Single;
                }
            }

            string Side;
            // A missing Side key keeps the current direction; otherwise RiskHelper converts the
            // text.
            if (dic.TryGetValue("Side", out Side))
            {
                this.SelectedRiskOrderSide = Controls.RiskHelper.GetRiskDirectionTypeByString(Side);
            }

            string PriceType;
            if (dic.TryGetValue("PriceType", out PriceType))
            {
                this.RiskPriceType = Controls.RiskHelper.GetRiskPriceTypeByString(PriceType);
            }

            string HedgeFlag;
            if (dic.TryGetValue("HedgeFlag", out HedgeFlag))
            {
                // RiskHedgeFlag is inherited from the base view model and is restored here only
                // when the key is present.
                this.RiskHedgeFlag = Controls.RiskHelper.GetRiskHedgeFlagByString(HedgeFlag);
            }
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            // A new dictionary is built each time, so the saved JSON holds exactly these four
            // keys.
            var dic = new Dictionary<string, object>();
            // A null selection is saved as the enum's default value, not omitted.
            dic.Add("Quota", this.SelectedRiskQuota ?? default(RiskQuota));
            dic.Add("Side", this.SelectedRiskOrderSide ?? default(GALRETRA.UI.Controls.RiskDirectionType));
            dic.Add("PriceType", this.RiskPriceType);
            // HedgeFlag is converted with ToString before serializing, so it is stored as the
            // enum's name.
            dic.Add("HedgeFlag", this.RiskHedgeFlag.ToString());
            // This overwrites the whole SpecialProperty as single-line JSON; any other keys it
            // held are lost.
            this.RskRule.SpecialProperty = dic.ToJson(Newtonsoft.Json.Formatting.None);
        }
    }
}
