/*
 * Converts DateTime values to and from JSON. Reading parses the token with the reader's culture
 * and turns a null token into null. Writing emits only yyyy-MM-dd, so the time of day is dropped.
 */
namespace GALRETRA.UI.Net.Restful.ReqRes
{
    using Newtonsoft.Json;
    using System;

    public class DateJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => 
            (objectType == typeof(DateTime));

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) => 
            reader.Value == null ? null : Convert.ToDateTime(reader.Value, reader.Culture);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(string.Format("{0:yyyy-MM-dd}", value));
        }
    }
}
