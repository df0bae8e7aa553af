// Stands in for Swifter.Json.JsonFormatterOptions of the Swifter.Json serializer: the option flags
// the callers pass to GALRETRA.UI.Utility.JsonHelper.SwifterToJson, which hands the writing on to
// Newtonsoft.Json. Only the members the code names are here.
using System;

namespace Swifter.Json
{
    [Flags]
    public enum JsonFormatterOptions
    {
        /// <summary>Indented output.</summary>
        Indent = 0x1,
        /// <summary>An object met again inside itself is written as null instead of failing.</summary>
        MultiReferencingNull = 0x2,
        /// <summary>Indented output.</summary>
        Beautify = 0x4,
        /// <summary>Indented output; non-ASCII text is written as it is.</summary>
        PrettyNonUnicode = 0x8,
        /// <summary>Members whose value is null are written too.</summary>
        PrintOption = 0x10,
        /// <summary>Fields are written as well as properties.</summary>
        PrintFields = 0x20,
        /// <summary>Indented output, times in UTC, enums by name.</summary>
        PrettyUTCDateTimeWithEnumString = 0x40
    }
}
