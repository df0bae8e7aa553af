// Stands in for Chloe.Annotations.TableAttribute of the Chloe ORM: marks a class as a table.
using System;

namespace Chloe.Annotations
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
    }
}
