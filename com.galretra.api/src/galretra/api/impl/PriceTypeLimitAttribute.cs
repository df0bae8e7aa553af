using System;

namespace com.galretra.api.impl
{
    /// <summary>
    /// Lists the markets in which a price type may be used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PriceTypeLimitAttribute : Attribute
    {
        public PriceTypeLimitAttribute(params TRXMarket[] types)
        {
            Types = types;
        }

        public TRXMarket[] Types { get; }
    }
}
