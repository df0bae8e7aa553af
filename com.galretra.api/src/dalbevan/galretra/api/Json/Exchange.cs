/*
 * Exchange codes numbered from zero in listed order; SH is the default.
 */
using System.Collections.Concurrent;

namespace com.dalbevan.galretra.api.Json
{
    public enum Exchange
    {
        SH,
        SZ,
        HK,
        CFFEX,
    }
}
