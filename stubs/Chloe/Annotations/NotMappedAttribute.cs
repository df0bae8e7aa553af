// Stands in for Chloe.Annotations.NotMappedAttribute of the Chloe ORM: a property that is no column.
using System;

namespace Chloe.Annotations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class NotMappedAttribute : Attribute
    {
    }
}
