/*
 * Joins rule conditions with AND (1) or OR (2); UnKnown is the unlabelled default 0.
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs.APIStructs
{
    public enum RuleConditionFlag:int
    {
        UnKnown,
        [Description("与")]
        AND,
        [Description("或")]
        OR,
    }
}
