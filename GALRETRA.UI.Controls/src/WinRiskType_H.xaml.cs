/*
 * Edits a risk rule whose extra settings are a quota, an order side and a price type. The view
 * model offers each setting as a choice list. InitModelToView parses them from the rule's
 * SpecialProperty JSON, and ViewToModel writes them back under the keys "Quota", "Side" and
 * "PriceType"; both call the base version first. CheckData rejects the rule unless both nullable
 * selections are set. The window only loads its XAML and binds a new view model made from the
 * rule, itself and the editor mode.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    internal class WinHRiskTypeVM : BaseSecurityRiskTypeVM
    {
        public WinHRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, windowBase, rskRuleEditorType)
        {
            Title = "执行价格控制";

            RiskQuotas = this.Enums<RiskQuota>().ToObservableCollection();

            RiskOrderSides = new ObservableCollection<RiskDirectionType>();
            RiskOrderSides.Add(RiskDirectionType.All);
            RiskOrderSides.Add(RiskDirectionType.Buy);
            RiskOrderSides.Add(RiskDirectionType.Sell);

            // Price type choices come from the Enums<RiskPriceType>() helper. Unlike RiskQuotas,
            // this list has a setter that goes through Set.
            RiskPriceTypes = this.Enums<RiskPriceType>().ToObservableCollection();
        }

        public ObservableCollection<RiskDirectionType> RiskOrderSides { get; set; }

        /// <summary>
        /// This field is not nullable: with no stored "PriceType" key it keeps the enum's default
        /// value, and ViewToModel writes it every time.
        /// </summary>
        private RiskPriceType riskPriceType;

        public RiskPriceType RiskPriceType
        {
            get { return riskPriceType; }
            set { Set(() => RiskPriceType, ref riskPriceType, value); }
        }



        private ObservableCollection<RiskPriceType> riskPriceTypes;

        public ObservableCollection<RiskPriceType> RiskPriceTypes
        {
            get { return riskPriceTypes; }
            set { Set(() => RiskPriceTypes, ref riskPriceTypes, value); }
        }


        public ObservableCollection<RiskQuota> RiskQuotas { get; set; }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        private RiskDirectionType? selectedRiskOrderSide = RiskDirectionType.All;

        public RiskDirectionType? SelectedRiskOrderSide
        {
            get { return selectedRiskOrderSide; }
            set { Set(() => SelectedRiskOrderSide, ref selectedRiskOrderSide, value); }
        }

        private RiskQuota? selectedRiskQuota = RiskQuota.Single;

        public RiskQuota? SelectedRiskQuota
        {
            get { return selectedRiskQuota; }
            set { Set(() => SelectedRiskQuota, ref selectedRiskQuota, value); }
        }

        /// <summary>
        /// Checks, in order, the name, the control template, the quota and the side. It returns the
        /// prompt for the first gap, or null when all are set.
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

            // A blank or whitespace SpecialProperty leaves every selection at its field default:
            // Single, All, and the price type's default.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
                return;

            var dic = RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();

            string str;

            // Only Day's exact name selects Day; any other "Quota" text, such as "" or Single's
            // name, yields Single.
            if (dic.TryGetValue("Quota", out str))
            {
                if (str == RiskQuota.Day.ToString())
                {
                    SelectedRiskQuota = RiskQuota.Day;
                }
                else if (str == RiskQuota.Single.ToString())
                {
                    SelectedRiskQuota = RiskQuota.Single;
                }
                else
                {
                    SelectedRiskQuota = RiskQuota.Single;
                }
            }

            if (dic.TryGetValue("Side", out str))
            {
                SelectedRiskOrderSide = RiskHelper.GetRiskDirectionTypeByString(str);
            }

            // RiskHelper.GetRiskPriceTypeByString maps the stored text; when the key is missing,
            // the current value is kept.
            if (dic.TryGetValue("PriceType", out str))
            {
                RiskPriceType = RiskHelper.GetRiskPriceTypeByString(str);
            }
        }

        public override void ViewToModel()
        {
            base.ViewToModel();

            Dictionary<string, object> dic = new Dictionary<string, object>();

            dic.Add("Quota", SelectedRiskQuota.GetValueOrDefault());
            dic.Add("Side", SelectedRiskOrderSide.GetValueOrDefault());
            // The price type is stored as the enum value itself, beside the two unwrapped nullable
            // selections. The new JSON then replaces the whole previous SpecialProperty.
            dic.Add("PriceType", this.RiskPriceType);

            RskRule.SpecialProperty = dic.ToJson();
        }

    }

    /// <summary>
    /// WinRiskType_H.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_H : WindowBase
    {
        public WinRiskType_H(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

            this.DataContext = new WinHRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
