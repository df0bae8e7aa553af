/*
 * Edits a risk rule whose extra settings are a quota and an order side. The view model offers both
 * as choice lists, reads them from the rule's SpecialProperty JSON when loading, and writes them
 * back as a JSON dictionary when saving. InitModelToView and ViewToModel each call the base
 * version first, then handle the keys "Quota" and "Side". The window only loads its XAML and binds
 * a new view model built from the rule, itself and the editor mode.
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
    public class WinGRiskTypeVM : BaseSecurityRiskTypeVM
    {
        public WinGRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType)
            : base(rskRule, windowBase, rskRuleEditorType)
        {
            Title = "交易量控制";

            // The quota choice list is filled from the Enums<RiskQuota>() helper.
            RiskQuotas = this.Enums<RiskQuota>().ToObservableCollection();

            // The side choices are fixed to All, Buy and Sell, in that display order.
            RiskOrderSides = new ObservableCollection<RiskDirectionType>();
            RiskOrderSides.Add(RiskDirectionType.All);
            RiskOrderSides.Add(RiskDirectionType.Buy);
            RiskOrderSides.Add(RiskDirectionType.Sell);
        }

        public ObservableCollection<RiskDirectionType> RiskOrderSides { get; set; }

        public ObservableCollection<RiskQuota> RiskQuotas { get; set; }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        /// <summary>
        /// Defaults to All, and stays All when SpecialProperty is blank or has no "Side" key.
        /// </summary>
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
        /// Returns a prompt for the first missing field (rule name, then control template), or null
        /// when the rule is valid. The two selections are not checked here, so a null selection is
        /// saved as its enum default by ViewToModel.
        /// </summary>
        public override string CheckData(RskRule rskRule)
        {
            if (rskRule.RuleName.IsEmpty())
                return "请输入[风控名称]";

            if (rskRule.RskTemplate == null)
                return "请输入[控制指标]";

            return null;
        }

        public override void InitModelToView()
        {
            base.InitModelToView();

            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
                return;

            var dic = RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();

            string str;

            // Stored "Quota" text that equals Day's name selects Day; Single's name or any other
            // text falls back to Single. For example, "Day" gives Day and "" gives Single.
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
        }

        public override void ViewToModel()
        {
            base.ViewToModel();

            Dictionary<string, object> dic = new Dictionary<string, object>();

            // GetValueOrDefault turns a null selection into the enum's default value instead of
            // writing a null entry.
            dic.Add("Quota", SelectedRiskQuota.GetValueOrDefault());
            dic.Add("Side", SelectedRiskOrderSide.GetValueOrDefault());

            RskRule.SpecialProperty = dic.ToJson();
        }

    }

    /// <summary>
    /// WinRiskType_G.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_G : WindowBase
    {
        public WinRiskType_G(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

            this.DataContext = new WinGRiskTypeVM(rskRule, this, rskRuleEditorType);
        }
    }
}
