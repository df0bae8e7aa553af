/*
 * Json.NET converter that writes bools as the strings "1" and "0" and reads them back from those
 * strings.
 */
using Newtonsoft.Json;
using System;

namespace GALRETRA.UI.Framework.DataStructs
{
    public class BoolNumConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(bool);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Only the exact string "1" reads as true; any other value, including a JSON true
            // literal or the number 1, reads as false.
            if (reader.Value is string str)
            { return str == "1"; }
            else
            { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is bool b)
            {
                writer.WriteValue(b ? "1" : "0");
            }
            else
            { return; }

        }
    }
}
