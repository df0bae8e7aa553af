/*
 * Describes an ETF arbitrage market-data subscription, identified by product id and symbol, that
 * converts to and from the topic text arb_<productId>_<symbol>. Equality and hashing use only
 * those two values, and SubETFParamComparer orders instances by ReSubTime.
 */
using System;
using System.Collections.Generic;
using GALRETRA.UI.Utility;
namespace GALRETRA.UI.Net
{
    public class SubETFParam
    {
        public SubETFParam(string mdSymbol, int productID)
        {
            MDSymbol = mdSymbol;
            ProductID = productID;
        }

        public string MDSymbol { get; set; }
        public int ProductID { get; set; }
        /// <summary>
        /// ReSubTime and SubCount are mutable bookkeeping that play no part in Parse, ToString,
        /// equality or hashing.
        /// </summary>
        public TimeSpan ReSubTime { get; internal set; }
        public int SubCount { get; set; }

        public static SubETFParam Parse(string s)
        {
            if (s.IsEmpty() || !s.StartsWith("arb"))
            {
                return null;
            }
            // For example, "arb_5_510050" splits into three parts, giving ProductID 5 and MDSymbol
            // "510050". A symbol that contains '_' produces more than three parts, so Parse
            // returns null.
            var parts = s.Split('_');
            if (parts.Length != 3)
            {
                return null;
            }
            return new SubETFParam(parts[2], parts[1].ToInt32());
        }
        /// <summary>
        /// Equality compares hash codes only, so two distinct values whose hashes collide count as
        /// equal; ReSubTime and SubCount are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            return GetHashCode() == obj.GetHashCode();
        }
        public override int GetHashCode()
        {
            var hashCode = -1624147791;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(MDSymbol);
            hashCode = hashCode * -1521134295 + ProductID.GetHashCode();
            return hashCode;
        }
        public override string ToString()
        {
            // The topic text is lowercased, so a symbol with capital letters comes back lowercased
            // after Parse(ToString()).
            return $"arb_{ProductID}_{MDSymbol}".ToLower();
        }

    }
    class SubETFParamComparer : IComparer<SubETFParam>
    {
        public int Compare(SubETFParam x, SubETFParam y)
        {
            // Orders by ReSubTime ascending, earliest first, using the whole-millisecond
            // difference between the two times.
            return (int)((x.ReSubTime - y.ReSubTime).TotalMilliseconds);
        }
    }
}
