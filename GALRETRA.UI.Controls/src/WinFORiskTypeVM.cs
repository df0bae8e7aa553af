/*
 * Backs an editor for an option risk rule that stores a quota type and an order side in
 * RskRule.SpecialProperty as a JSON object with Quota and Side keys. The constructor fills the two
 * choice lists. InitModelToView parses the stored object into the two nullable selections.
 * ViewToModel writes them back after the base has run. CheckData also rejects a null quota or
 * side.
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
    public class WinFORiskTypeVM : BaseOptionRiskTypeVM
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
        public WinFORiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期权交易额控制";
            // Every RiskQuota value is offered, in the order LinqExtend.Enums yields them; sides
            // are limited to All, Buy and Sell.
            RiskQuotas = LinqExtend.Enums<RiskQuota>(this).ToObservableCollection();
            RiskOrderSides = new ObservableCollection<RiskDirectionType>();
            RiskOrderSides.Add(RiskDirectionType.All);
            RiskOrderSides.Add(RiskDirectionType.Buy);
            RiskOrderSides.Add(RiskDirectionType.Sell);
        }

        #endregion

        #region 方法

        /// <summary>
        /// Checks run in the order name, template, quota, side; the first failure is returned, and
        /// null means valid.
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

            if (SelectedRiskQuota == null)
            {
                return "请选择[额度]";
            }

            if (SelectedRiskOrderSide == null)
            {
                return "请选择[方向]";
            }

            return null;
        }

        public override void InitModelToView()
        {
            base.InitModelToView();
            // A blank or whitespace-only SpecialProperty resets both selections to All and Single,
            // so the rule starts from the same values as the field initializers.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                SelectedRiskOrderSide = RiskDirectionType.All;
                SelectedRiskQuota = RiskQuota.Single;
            }
            else
            {
                // A missing key leaves its selection unchanged; a present key overrides it.
                var obj = RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();
                string quotaString;
                if (obj.TryGetValue("Quota", out quotaString))
                {
                    // Only the exact text "Day" selects Day. "Single", any other text, or a
                    // different case such as "day" falls back to Single.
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
                    // RiskHelper maps the side text, and its result is assigned as it comes back.
                    SelectedRiskOrderSide = RiskHelper.GetRiskDirectionTypeByString(side);
                }
            }
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            var obj = new Dictionary<string, object>();
            // GetValueOrDefault writes the enum's default value when a selection is null, so the
            // JSON always carries both keys.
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
