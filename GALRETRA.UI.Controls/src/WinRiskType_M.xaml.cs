/*
 * Opens a risk-rule editor window backed by the shared security risk-type view model; the subclass
 * sets the title, fixes the rule set to Normal, adds its own required-field checks and offers a
 * single control type.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinRiskType_M.xaml 的交互逻辑
    /// </summary>
    public partial class WinRiskType_M : WindowBase
    {
        private readonly WinMRiskTypeVM vm;

        public WinRiskType_M(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
        {
            InitializeComponent();

            this.vm = new WinMRiskTypeVM(rskRule, this, rskRuleEditorType);
            this.DataContext = this.vm;
        }
    }

    public class WinMRiskTypeVM : BaseSecurityRiskTypeVM
    {
        public WinMRiskTypeVM(RskRule rskRule, WindowBase windowBase, RskRuleEditorType rskRuleEditorType) : base(rskRule, windowBase, rskRuleEditorType)
        {
            this.Title = "产品净值控制";
        }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }

        /// <summary>
        /// Returns the first missing-field message, name before template, or null when the rule can
        /// be saved.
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

        public override void InitProperty()
        {
            base.InitProperty();
            // Limits the control-type choices to Delay alone, which the rule then takes (a new rule
            // comes as Single), so InitModelToView selects it.
            this.ControlTypeList = this.Enums<RuleControlType>().Where(x => x == RuleControlType.Delay).Select(i => new SelectorItem<RuleControlType> { Content = i, IsSelected = false }).ToList();
            this.RskRule.ControlType = RuleControlType.Delay;
        }
    }
}
