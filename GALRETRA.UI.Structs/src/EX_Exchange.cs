/*
 * Exchange reference row keyed by its Exchange enum, holding the currency and the full and short
 * names. Both enums are written to JSON as names, not numbers.
 */
using com.galretra.api;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GALRETRA.UI.Structs
{
    [Chloe.Annotations.Table]
    public class EX_Exchange
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public Currency Currency { get; set; }

        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Exchange Exchange { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }
    }
}
