/*
 * Attribute that attaches a unit string to a declaration.
 */
using System;

namespace GALRETRA.UI.Structs
{
    public class UnitAttribute : Attribute
    {
        public UnitAttribute(string unit)
        {
            this.Unit = unit;
        }

        public string Unit { get; }
    }
}
