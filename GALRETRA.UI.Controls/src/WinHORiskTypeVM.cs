/*
 * Backs an editor for an option risk rule that stores a quota type, an order side and a price type
 * in RskRule.SpecialProperty as a JSON object with Quota, Side and PriceType keys. The constructor
 * builds the three choice lists. InitModelToView parses the stored object after the base has
 * loaded the rule, and ViewToModel rebuilds it after the base has written back. CheckData requires
 * a name, a template and a non-null quota and side; the price type is not nullable and is not
 * checked.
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
    public class WinHORiskTypeVM : BaseOptionRiskTypeVM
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

        /// <summary>
        ///     //风控价格类型
        /// </summary>
        private RiskPriceType riskPriceType;


        private ObservableCollection<RiskPriceType> riskPriceTypes;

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

        /// <summary>
        ///     //风控价格类型
        /// </summary>
        public RiskPriceType RiskPriceType
        {
            get => riskPriceType;
            set => Set(() => RiskPriceType, ref riskPriceType, value);
        }

        /// <summary>
        ///     //风控价格类型
        /// </summary>
        public ObservableCollection<RiskPriceType> RiskPriceTypes
        {
            get => riskPriceTypes;
            set => Set(() => RiskPriceTypes, ref riskPriceTypes, value);
        }

        #endregion

        #region 初始化

        /// <summary>
        ///     构造函数
        /// </summary>
        public WinHORiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, windowBase, rskRuleEditorType)
        {
            Title = "期权执行价格控制";
            RiskQuotas = LinqExtend.Enums<RiskQuota>(this).ToObservableCollection();
            RiskOrderSides = new ObservableCollection<RiskDirectionType>();
            RiskOrderSides.Add(RiskDirectionType.All);
            RiskOrderSides.Add(RiskDirectionType.Buy);
            RiskOrderSides.Add(RiskDirectionType.Sell);
            // Every RiskPriceType value is offered, in LinqExtend.Enums order. The quota choices
            // likewise cover the whole RiskQuota enum, while the sides are fixed to All, Buy and
            // Sell.
            RiskPriceTypes = LinqExtend.Enums<RiskPriceType>(this).ToObservableCollection();
        }

        #endregion

        #region 方法

        /// <summary>
        /// Returns the first failing check in the order name, template, quota, side; null means
        /// valid.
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
            // A blank or whitespace-only SpecialProperty returns early, so all three selections
            // keep their current values instead of being reset.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                return;
            }
            var obj = RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();
            string quotaString;
            // Each key is optional: a missing key leaves its selection as it was.
            if (obj.TryGetValue("Quota", out quotaString))
            {
                // Only the exact text "Day" maps to Day; "Single" and any other text map to
                // Single.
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

            string type;
            if (obj.TryGetValue("PriceType", out type))
            {
                // RiskHelper converts the price type text, and the result is assigned directly.
                RiskPriceType = RiskHelper.GetRiskPriceTypeByString(type);
            }
        }

        public override void ViewToModel()
        {
            base.ViewToModel();
            var obj = new Dictionary<string, object>();
            // A null quota or side is written as its enum default, while RiskPriceType is written
            // as it stands. For example, a null side and an untouched price type produce Side and
            // PriceType entries that both hold their enums' default values.
            obj.Add("Quota", SelectedRiskQuota.GetValueOrDefault());
            obj.Add("Side", SelectedRiskOrderSide.GetValueOrDefault());
            obj.Add("PriceType", RiskPriceType);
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
