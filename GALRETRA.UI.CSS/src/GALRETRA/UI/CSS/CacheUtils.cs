using System;
using System.Collections.Concurrent;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// In-memory cache, one table per item and key type, keyed by the given key.
    /// </summary>
    public static class CacheUtils
    {
        private static readonly ConcurrentDictionary<(Type, Type), object> Tables = new ConcurrentDictionary<(Type, Type), object>();

        /// <summary>
        /// Adds the item, or replaces the cached item with the same key.
        /// </summary>
        public static void AddOrUpdate<T, TKey>(T item, Func<T, TKey> key)
        {
            var table = (ConcurrentDictionary<TKey, T>)Tables.GetOrAdd((typeof(T), typeof(TKey)), t => new ConcurrentDictionary<TKey, T>());
            table[key(item)] = item;
        }
    }
}
