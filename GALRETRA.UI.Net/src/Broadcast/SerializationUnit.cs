/*
 * Converts objects to and from UTF-8 JSON using a single shared settings instance. Outgoing and
 * incoming packets, and BaseModel.CompareTo, all go through this class. Because of that, equal
 * objects yield identical bytes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace GALRETRA.UI.Net.Broadcast
{
    /// <summary>
    /// 序列化组件
    /// </summary>
    public static class SerializationUnit
    {
        /// <summary>
        /// 序列化器设置
        /// </summary>
        static JsonSerializerSettings serializerSettings =new JsonSerializerSettings() 
        {
            DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
            DateFormatString = "yyyyMMdd HH:mm:ss.fff",
            NullValueHandling = NullValueHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        /// <summary>
        /// 反序列化包
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static T Deserialize<T>(this IEnumerable<byte> bytes)
        {
            // A null sequence yields default(T), for example null for a class, rather than an
            // exception.
            if (bytes != null)
            {
                return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(bytes.ToArray()),serializerSettings);
            }
            return default(T);
        }
        /// <summary>
        /// 序列化包
        /// </summary>
        public static byte[] Serialize(this object obj)
        {
            // A null object yields a null array, not the bytes of the JSON literal null.
            if (obj != null)
            {
                return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(obj, serializerSettings));
            }
            else
            {
                return null;
            }
        }
    }
}
