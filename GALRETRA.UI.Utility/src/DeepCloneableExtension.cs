using Newtonsoft.Json;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Deep copies through JSON: only what JSON writes and reads back is copied.
    /// </summary>
    public static class DeepCloneableExtension
    {
        /// <summary>
        /// A copy made as T.
        /// </summary>
        public static T DeepCloneJson<T>(this T obj)
        {
            return obj == null ? default(T) : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }

        /// <summary>
        /// A copy made as the object's own type, which may derive from T.
        /// </summary>
        public static T DeepClone<T>(this T obj)
        {
            return obj == null ? default(T) : (T)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(obj), obj.GetType());
        }
    }
}
