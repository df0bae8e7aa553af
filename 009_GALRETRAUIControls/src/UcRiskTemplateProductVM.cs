namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Structs;

    public class UcRiskTemplateProductVM : UcRiskTemplateBaseVM
    {
        #region Properties

        public override GALRETRA.UI.Structs.RuleType RuleType
        {
            // Marks this template as the product-level rule; the base view model uses this value
            // to pick its rule set.
            get { return RuleType.PRODUCT; }
        }

        #endregion Properties
        #region Constructors

        public UcRiskTemplateProductVM()
        {
        }

        #endregion Constructors
    }
}
