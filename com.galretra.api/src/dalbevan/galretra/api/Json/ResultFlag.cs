/*
 * OK is zero, so an unassigned ResultFlag reads as OK.
 */
using System.Collections.Concurrent;

namespace com.dalbevan.galretra.api.Json
{
    public enum ResultFlag
    {
        OK,
        FAIL
    }
}
