/*
 * Members numbered 0–5 in listed order; ToString gives the bare identifier, e.g. TraSecFund.
 */
using System.Collections.Concurrent;

namespace com.dalbevan.galretra.api.Json
{
    public enum QueryJsonMsgNames
    {
        TraSecFund,
        TraMarginDebit,
        TraFinDebit,
        TraClientOrder,
        TraSecPosition,
        TraTransaction
    }
}
