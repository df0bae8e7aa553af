namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Structs;

    public class UcRiskTemplateProductVM : UcRiskTemplateBaseVM
    {
        #region Properties

        public override GALRETRA.UI.Structs.RuleType RuleType
        {
            // Files this tab's categories under the global rule type, the one the risk-rule
            // screen's global tab (RiskControlGlobalVM) looks for.
            get { return RuleType.Global; }
        }

        #endregion Properties
        #region Constructors

        public UcRiskTemplateProductVM()
        {
        }

        #endregion Constructors
    }
}
