/*
 * Risk template page whose categories are limited to those scoped to RuleType.Option.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public class UcRiskTemplateOptionVM : UcRiskTemplateBaseVM
    {
        public override RuleType RuleType
        {
            get => RuleType.Option;
        }
    }
}
