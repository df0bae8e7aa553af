/*
 * Risk template page whose categories are limited to those scoped to RuleType.Security.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public class UcRiskTemplateStockVM : UcRiskTemplateBaseVM
    {
        public override RuleType RuleType
        {
            get => RuleType.Security;
        }
    }
}
