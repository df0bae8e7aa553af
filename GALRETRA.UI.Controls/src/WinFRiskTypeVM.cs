/*
 * Adds a quota choice and an order-direction choice to the BaseSecurityRiskTypeVM flow and stores
 * both in the rule's SpecialProperty as a JSON dictionary with keys Quota and Side.
 * InitModelToView reads that dictionary back into the two selections. ViewToModel writes them out
 * after the base has copied its own fields. CheckData rejects a rule whose name, template or
 * either selection is missing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class WinFRiskTypeVM : BaseSecurityRiskTypeVM
    {
        public WinFRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, windowBase, rskRuleEditorType)
        {
            this.Title = "交易额控制";
            // Quota choices come from LinqExtend.Enums over RiskQuota. Direction choices are a
            // fixed list of five, in display order.
            this.RiskQuotas = LinqExtend.Enums<RiskQuota>(this).ToObservableCollection();
            this.RiskOrderSides = new ObservableCollection<RiskDirectionType>();
            this.RiskOrderSides.Add(RiskDirectionType.All);
            this.RiskOrderSides.Add(RiskDirectionType.Buy);
            this.RiskOrderSides.Add(RiskDirectionType.Sell);
            this.RiskOrderSides.Add(RiskDirectionType.NetBuy);
            this.RiskOrderSides.Add(RiskDirectionType.NetSell);
        }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        #region Properties
        public ObservableCollection<RiskDirectionType> RiskOrderSides
        {
            get;
            set;
        }

        public ObservableCollection<RiskQuota> RiskQuotas
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at All so a new rule has a direction before InitModelToView runs; it is nullable
        /// so CheckData can report a cleared selection.
        /// </summary>
        RiskDirectionType? selectedRiskOrderSide = RiskDirectionType.All;
        public RiskDirectionType? SelectedRiskOrderSide
        {
            get { return selectedRiskOrderSide; }
            set
            {
                this.Set(() => SelectedRiskOrderSide, ref selectedRiskOrderSide, value);
            }
        }

        RiskQuota? selectedRiskQuota = RiskQuota.Single;
        public RiskQuota? SelectedRiskQuota
        {
            get { return selectedRiskQuota; }
            set
            {
                this.Set(() => SelectedRiskQuota, ref selectedRiskQuota, value);
            }
        }

        #endregion

        #region Interface methods

        /// <summary>
        /// Checks run in order and only the first failure's message is returned; null means the
        /// rule passed.
        /// </summary>
        public override string CheckData(RskRule rskRule)
        {
            if (rskRule.RuleName.IsEmpty())
                return "请输入[风控名称]";

            if (rskRule.RskTemplate == null)
                return "请输入[控制指标]";

            if (!SelectedRiskQuota.HasValue)
                return "请选择[额度]";

            if (!SelectedRiskOrderSide.HasValue)
                return "请选择[方向]";

            return null;
        }

        public override void InitModelToView()
        {
            base.InitModelToView();
            // With no stored properties, both selections reset to the defaults All and Single.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                SelectedRiskOrderSide = RiskDirectionType.All;
                SelectedRiskQuota = RiskQuota.Single;
            }
            else
            {
                Dictionary<string, string> dic = JsonHelper.ToObject<Dictionary<string, string>>(RskRule.SpecialProperty);
                string value;
                // A missing key leaves the current selection unchanged; a Quota text other than
                // Day or Single, e.g. an empty string, falls back to Single.
                if (dic.TryGetValue("Quota", out value))
                {
                    if (value == "Day")
                    {
                        this.SelectedRiskQuota = RiskQuota.Day;
                    }
                    else if (value == "Single")
                    {
                        this.SelectedRiskQuota = RiskQuota.Single;
                    }
                    else
                    {
                        this.SelectedRiskQuota = RiskQuota.Single;
                    }
                }

                if (dic.TryGetValue("Side", out value))
                {
                    // The stored Side text is turned into a direction by RiskHelper.
                    this.SelectedRiskOrderSide = RiskHelper.GetRiskDirectionTypeByString(value);
                }
            }
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            // A null selection is stored as the enum's default value, so the dictionary always
            // holds both keys; this replaces any earlier SpecialProperty text.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("Quota", SelectedRiskQuota.GetValueOrDefault());
            dic.Add("Side", this.SelectedRiskOrderSide.GetValueOrDefault());
            this.RskRule.SpecialProperty = JsonHelper.ToJson(dic);
        }
        #endregion        
    }
}
