/*
 * Keeps one set of objects in a thread-safe dictionary keyed by a primary key. The key comes from
 * PKDelegate when one is set; otherwise the object itself is the key, so lookups then use the
 * object's own equality. The typed members cast PKDelegate to Func<T, object>, so T must match the
 * type the delegate was built for. ContainsKey<T>, GetPK(Type, object) and GetPKs() call it
 * through DynamicInvoke instead.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GALRETRA.UI.Framework.Units.DBCoachHelper
{
    public abstract class BaseDBData
    {
        private readonly ConcurrentDictionary<object, object> Datas = new ConcurrentDictionary<object, object>();
        protected BaseDBData()
        {
        }

        protected BaseDBData(Delegate pkDelegate)
        {
            PKDelegate = pkDelegate;
        }

        /// <summary>
        /// Exposes the stored values to Json.NET under the name "Datas"; the key delegate is not
        /// serialized.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(propertyName: "Datas")]
        public IEnumerable<object> _Datas => Datas.Values;

        [Newtonsoft.Json.JsonIgnore]
        public Delegate PKDelegate { get; set; }

        public void Add<T>(T value)
        {
            object pk;
            // An existing key is overwritten in place. If TryAdd loses a race to another thread
            // adding the same key, the loop recomputes the key, finds it present and overwrites
            // it, so the last writer's value stays.
            do
            {
                pk = ((Func<T, object>)PKDelegate)?.Invoke(value) ?? value;
                if (Datas.ContainsKey(pk))
                {
                    Datas[pk] = value;
                    return;
                }
            }
            while (!Datas.TryAdd(pk, value));
        }

        public void Clear()
        {
            Datas.Clear();
        }

        public bool Contains<T>(T data)
        {
            var pk = ((Func<T, object>)PKDelegate)?.Invoke(data) ?? data;
            return Datas.ContainsKey(pk);
        }

        public bool ContainsKey<T>(T value)
        {
            var pk = PKDelegate?.DynamicInvoke(value) ?? value;
            return Datas.ContainsKey(pk);
        }

        public bool ContainsKey(object key)
        {
            return Datas.ContainsKey(key);
        }

        /// <summary>
        /// Returns null for a missing key; a stored value of another type makes the cast throw.
        /// </summary>
        public T GetData<T>(object key) where T : class
        {
            if (Datas.TryGetValue(key, out var data))
            {
                return (T)data;
            }

            return null;
        }

        public List<T> GetDataList<T>()
        {
            return Datas.Values.Cast<T>().ToList();
        }

        public IEnumerable<T> GetDatas<T>()
        {
            return Datas.Values.Cast<T>().ToList();
        }

        public object GetPK<T>(T value)
        {
            return ((Func<T, object>)PKDelegate)?.Invoke(value) ?? value;
        }

        public object GetPK(Type type, object value)
        {
            return (PKDelegate?.DynamicInvoke(value) ?? value);
        }

        public List<object> GetPKs<T>()
        {
            var funcPK = (Func<T, object>)PKDelegate;
            return GetDatas<T>().Select(i => funcPK?.Invoke(i) ?? i).ToList();
        }

        public List<object> GetPKs()
        {
            return Datas.Values.ToList().Select(i => PKDelegate?.DynamicInvoke(i) ?? i).ToList();
        }

        public void Remove<T>(T value)
        {
            var pk = ((Func<T, object>)PKDelegate)?.Invoke(value) ?? value;
            Datas.TryRemove(pk, out _);
        }
    }
}
