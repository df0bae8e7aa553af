// Stands in for Chloe.Annotations.ColumnAttribute of the Chloe ORM: maps a property to a column.
using System;

namespace Chloe.Annotations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ColumnAttribute : Attribute
    {
        public ColumnAttribute()
        {
        }

        public ColumnAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public bool IsPrimaryKey { get; set; }
    }
}
