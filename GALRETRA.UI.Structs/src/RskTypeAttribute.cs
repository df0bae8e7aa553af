/*
 * Attribute that tags a declaration with a RuleType, which can be read back through reflection.
 */
using System;

namespace GALRETRA.UI.Structs
{
    public class RskTypeAttribute : Attribute
    {
        public RskTypeAttribute(RuleType ruleType)
        {
            this.RuleType = ruleType;
        }

        public RuleType RuleType { get; }
    }
}
