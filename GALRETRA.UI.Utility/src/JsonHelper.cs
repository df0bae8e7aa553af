using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Swifter.Json;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// JSON text of objects (Newtonsoft.Json). SwifterToJson takes the Swifter option flags; the
    /// log lines use it.
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// JSON text of obj written as the options ask. Without options it is one line of the
        /// properties that are not null.
        /// </summary>
        public static string SwifterToJson(this object obj, JsonFormatterOptions options = default(JsonFormatterOptions))
        {
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = (options & JsonFormatterOptions.PrintOption) != 0 ? NullValueHandling.Include : NullValueHandling.Ignore,
                ReferenceLoopHandling = (options & JsonFormatterOptions.MultiReferencingNull) != 0 ? ReferenceLoopHandling.Ignore : ReferenceLoopHandling.Error,
                ContractResolver = (options & JsonFormatterOptions.PrintFields) != 0 ? MembersContractResolver.WithFields : MembersContractResolver.PropertiesOnly
            };
            var formatting = (options & (JsonFormatterOptions.Indent | JsonFormatterOptions.Beautify | JsonFormatterOptions.PrettyNonUnicode | JsonFormatterOptions.PrettyUTCDateTimeWithEnumString)) != 0
                ? Formatting.Indented
                : Formatting.None;
            if ((options & JsonFormatterOptions.PrettyUTCDateTimeWithEnumString) != 0)
            {
                settings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
                settings.Converters.Add(new StringEnumConverter());
            }
            return JsonConvert.SerializeObject(obj, formatting, settings);
        }

        /// <summary>
        /// JSON text of obj.
        /// </summary>
        public static string ToJson(this object obj, Formatting formatting = Formatting.None)
        {
            return JsonConvert.SerializeObject(obj, formatting);
        }

        /// <summary>
        /// Reads JSON text as T; null or empty text gives default(T).
        /// </summary>
        public static T ToObject<T>(this string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Reads JSON text as the given type; null or empty text gives null.
        /// </summary>
        public static object ToObject(this string json, Type type)
        {
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject(json, type);
        }

        /// <summary>
        /// The two items as one JSON object whose members are named by the item types, e.g.
        /// {"TRXBalance":{..},"TRXPosition":{..}}, for ToObject into a type with those properties.
        /// </summary>
        public static string ToStruct<T1, T2>(this ValueTuple<T1, T2> tuple)
        {
            return JsonConvert.SerializeObject(new Dictionary<string, object> { { typeof(T1).Name, tuple.Item1 }, { typeof(T2).Name, tuple.Item2 } });
        }

        /// <summary>
        /// Writes the properties, and the public fields only when asked.
        /// </summary>
        private class MembersContractResolver : DefaultContractResolver
        {
            public static readonly MembersContractResolver WithFields = new MembersContractResolver(true);
            public static readonly MembersContractResolver PropertiesOnly = new MembersContractResolver(false);
            private readonly bool withFields;

            private MembersContractResolver(bool withFields)
            {
                this.withFields = withFields;
            }

            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = base.GetSerializableMembers(objectType);
                return withFields ? members : members.Where(i => !(i is FieldInfo)).ToList<MemberInfo>();
            }
        }
    }
}
