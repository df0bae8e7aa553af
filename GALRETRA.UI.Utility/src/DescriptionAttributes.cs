using System;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// A second text of an enum member beside its Description, e.g. "卖一" for "对方一".
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class Description1Attribute : Attribute
    {
        public Description1Attribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// A third text of an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class Description2Attribute : Attribute
    {
        public Description2Attribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
