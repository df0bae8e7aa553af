/*
 * Opens a futures risk-rule editor whose view model adds quota and direction pickers on top of the
 * shared futures risk-type view model. InitModelToView reads quota, side and hedge flag out of the
 * rule's SpecialProperty JSON, CheckData requires both pickers to hold a value, and ViewToModel
 * writes the three back as a fresh JSON object. The pickers start at Currency and All, and a rule
 * with no SpecialProperty is reset to those same values.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_NF.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_NF : WindowBase
    {
        private readonly WinNFRiskTypeVM vm;

        public WinRiskType_NF(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

            this.vm = new WinNFRiskTypeVM(rskRule,this, rskRuleEditorType);
            this.DataContext = this.vm;
        }
    }

    /// <summary>
    /// Futures-margin monitor rule. Quota, direction and hedge flag are validated and persisted in
    /// SpecialProperty as JSON.
    /// </summary>
    class WinNFRiskTypeVM : BaseFutureRiskTypeVM
    {

        public WinNFRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType) : base(rskRule,windowBase, rskRuleEditorType)
        {
            this.Title = "期货保证金控制";
            this.RiskQuotas = this.Enums<RiskQuota>().ToObservableCollection();
            // Direction choices are listed by hand, in this display order, rather than taken from
            // the enum.
            this.RiskOrderSides = new ObservableCollection<RiskDirectionType>();
            this.RiskOrderSides.Add(RiskDirectionType.All);
            this.RiskOrderSides.Add(RiskDirectionType.Buy);
            this.RiskOrderSides.Add(RiskDirectionType.Sell);
            this.RiskOrderSides.Add(RiskDirectionType.NetBuy);
            this.RiskOrderSides.Add(RiskDirectionType.NetSell);
        }


        private RiskDirectionType? selectedRiskOrderSide = RiskDirectionType.All;
        public RiskDirectionType? SelectedRiskOrderSide
        {
            get { return this.selectedRiskOrderSide; }
            set { this.Set(() => this.SelectedRiskOrderSide, ref this.selectedRiskOrderSide, value); }
        }

        public ObservableCollection<RiskDirectionType> RiskOrderSides { get; set; }

        private RiskQuota? selectedRiskQuota = RiskQuota.Currency;
        public RiskQuota? SelectedRiskQuota
        {
            get { return this.selectedRiskQuota; }
            set { this.Set(() => this.SelectedRiskQuota, ref this.selectedRiskQuota, value); }
        }

        public ObservableCollection<RiskQuota> RiskQuotas { get; set; }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        /// <summary>
        /// Returns the first problem in the order name, template, quota, direction, or null when
        /// nothing is missing.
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

        /// <summary>
        /// An empty SpecialProperty (new rule) resets direction to All and quota to Currency.
        /// Otherwise Quota, Side and HedgeFlag are read back from it.
        /// </summary>
        public override void InitModelToView()
        {
            base.InitModelToView();

            if (string.IsNullOrWhiteSpace(this.RskRule.SpecialProperty))
            {
                SelectedRiskOrderSide = RiskDirectionType.All;
                SelectedRiskQuota = RiskQuota.Currency;
                return;
            }

            // A missing key leaves the matching field as it was, so JSON without HedgeFlag keeps
            // the current RiskHedgeFlag.
            var dic = this.RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();
            if (dic.TryGetValue("Quota", out var quotaStr))
            {
                // Case-insensitive, so "currency" and "Currency" both give RiskQuota.Currency; a
                // name that is not a RiskQuota member makes Enum.Parse throw.
                SelectedRiskQuota = (RiskQuota)Enum.Parse(typeof(RiskQuota), quotaStr, true);
            }
            if (dic.TryGetValue("Side", out var sideStr))
            {
                SelectedRiskOrderSide = RiskHelper.GetRiskDirectionTypeByString(sideStr);
            }
            if (dic.TryGetValue("HedgeFlag", out var hedgeFlagStr))
            {
                // RiskHedgeFlag is an inherited property, filled the same case-insensitive way.
                RiskHedgeFlag = (RiskHedgeFlag)Enum.Parse(typeof(RiskHedgeFlag), hedgeFlagStr, true);
            }
        }

        /// <summary>
        /// Overwrites SpecialProperty with just the Quota, Side and HedgeFlag entries, so any other
        /// keys that were stored there are dropped on save.
        /// </summary>
        public override void ViewToModel()
        {
            base.ViewToModel();

            var dic = new Dictionary<string, object>();
            // A null picker would be written as the enum default here; CheckData is what rejects a
            // null selection.
            dic.Add("Quota", SelectedRiskQuota.GetValueOrDefault());
            dic.Add("Side", SelectedRiskOrderSide.GetValueOrDefault());
            dic.Add("HedgeFlag", RiskHedgeFlag);

            this.RskRule.SpecialProperty = dic.ToJson();
        }
    }
}
