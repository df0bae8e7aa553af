/*
 * Inside GALRETRA.UI.CSS, unqualified ValueType means this enum, not System.ValueType.
 */
using System;

namespace GALRETRA.UI.CSS
{
    public enum ValueType
    {
        Int,

        Double,

        ID,

        Percent
    }
}
