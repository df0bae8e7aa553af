/*
 * Backs an editor for an option risk rule that keeps a quota type and an order side in
 * RskRule.SpecialProperty as a JSON object with Quota and Side keys. The constructor fills the
 * choice lists. InitModelToView reads the stored keys into the two selections after the base has
 * loaded the rule. ViewToModel writes them back after the base has written its part. Validation
 * covers only the rule name and the template.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls
{
    public class WinGORiskTypeVM : BaseOptionRiskTypeVM
    {
        #region 输入

        /// <summary>
        ///     //风控方向类型
        /// </summary>
        private RiskDirectionType? selectedRiskOrderSide = RiskDirectionType.All;

        /// <summary>
        ///     //风控额度类型
        /// </summary>
        private RiskQuota? selectedRiskQuota = RiskQuota.Single;

        #endregion

        #region 输出

        /// <summary>
        ///     风控方向
        /// </summary>
        public ObservableCollection<RiskDirectionType> RiskOrderSides { get; set; }

        /// <summary>
        ///     额度类型
        /// </summary>
        public ObservableCollection<RiskQuota> RiskQuotas { get; set; }

        #endregion

        #region 初始化

        /// <summary>
        ///     构造函数
        /// </summary>
        public WinGORiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期权交易量控制";
            // The quota choices are every RiskQuota value; the side choices are fixed to All, Buy
            // and Sell.
            RiskQuotas = LinqExtend.Enums<RiskQuota>(this).ToObservableCollection();
            RiskOrderSides = new ObservableCollection<RiskDirectionType>();
            RiskOrderSides.Add(RiskDirectionType.All);
            RiskOrderSides.Add(RiskDirectionType.Buy);
            RiskOrderSides.Add(RiskDirectionType.Sell);
        }

        #endregion

        #region 方法

        /// <summary>
        /// Null selections are not rejected here; ViewToModel turns them into enum defaults.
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

            // A blank SpecialProperty skips parsing entirely, leaving the current selections in
            // place.
            if (!string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                var obj = RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();
                string quotaString;
                if (obj.TryGetValue("Quota", out quotaString))
                {
                    // Exact "Day" gives Day; everything else, including "Single" and unknown text,
                    // gives Single. For example, {"Quota":"Day"} selects Day and leaves Side
                    // untouched, because the Side key is absent.
                    if (quotaString == "Day")
                    {
                        SelectedRiskQuota = RiskQuota.Day;
                    }
                    else if (quotaString == "Single")
                    {
                        SelectedRiskQuota = RiskQuota.Single;
                    }
                    else
                    {
                        SelectedRiskQuota = RiskQuota.Single;
                    }
                }

                string side;
                if (obj.TryGetValue("Side", out side))
                {
                    SelectedRiskOrderSide = RiskHelper.GetRiskDirectionTypeByString(side);
                }
            }
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            var obj = new Dictionary<string, object>();
            // A null selection is written as the enum's default value, so both keys are always
            // present in the output.
            obj.Add("Quota", SelectedRiskQuota.GetValueOrDefault());
            obj.Add("Side", SelectedRiskOrderSide.GetValueOrDefault());


            RskRule.SpecialProperty = obj.ToJson(Formatting.None);
        }

        #endregion

        #region 输入绑定

        /// <summary>
        ///     //风控方向类型
        /// </summary>
        public RiskDirectionType? SelectedRiskOrderSide
        {
            get => selectedRiskOrderSide;
            set => Set(() => SelectedRiskOrderSide, ref selectedRiskOrderSide, value);
        }

        /// <summary>
        ///     //风控额度类型
        /// </summary>
        public RiskQuota? SelectedRiskQuota
        {
            get => selectedRiskQuota;
            set => Set(() => SelectedRiskQuota, ref selectedRiskQuota, value);
        }

        #endregion

        #region 输出属性
        
        public override RuleSetType RuleSetType => RuleSetType.Normal;

        #endregion
    }
}
