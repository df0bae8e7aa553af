/*
 * Keeps an in-memory cache of objects grouped by type, one BaseDBData store per type, and compares
 * incoming objects against it. A type's store is created either by SetPK, which fixes how that
 * type's primary key is computed, or by the first Add, in which case objects are keyed by
 * themselves. Typed members find the store by the static type argument, while Add(object) and
 * AddListObject use the runtime type through reflection and end in Add<T>. Most lookups return
 * null for an unknown type, but GetData, GetPK and ContainsKeys index the dictionary directly and
 * need the store to exist.
 */
namespace GALRETRA.UI.Framework.Units.DBCoachHelper
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using GALRETRA.UI.Utility;

    public class DBCoach
    {
        public ConcurrentDictionary<Type, BaseDBData> DBDatas { get; } = new ConcurrentDictionary<Type, BaseDBData>();

        /// <summary>
        /// Returns null instead of throwing for a type with no store.
        /// </summary>
        public BaseDBData this[Type type]
        {
            get
            {
                if (DBDatas.TryGetValue(type, out var data))
                {
                    return data;
                }

                return null;
            }
        }

        public void Add<T>(T value)
        {
            // When no store exists yet, a new one without a key delegate is built and filled
            // before it is published. If another thread published a store for T first, TryAdd
            // fails and the call repeats, this time adding into that store.
            if (DBDatas.ContainsKey(typeof(T)))
            {
                DBDatas[typeof(T)].Add(value);
            }
            else
            {
                var val = new DBData<T, object>();
                val.Add(value);
                if (!DBDatas.TryAdd(typeof(T), val))
                {
                    Add(value);
                }
            }
        }

        public void Add(object value)
        {
            // A store for the runtime type is built and filled up front and is kept only if that
            // type had none. Otherwise the update callback adds the value to the existing store
            // through Add<T> and returns that store unchanged, discarding the new one.
            var dbData = (BaseDBData)Activator.CreateInstance(typeof(DBData<,>).MakeGenericType(value.GetType(), typeof(object)));
            dbData.Add(value);
            DBDatas.AddOrUpdate(value.GetType(), dbData, (key, _value) =>
            {
                AddAsRuntimeType(value);
                return _value;
            });
        }

        private void AddAsRuntimeType(object value)
        {
            // Picks the generic Add<T> overload, the only generic method named Add, and closes it
            // over the value's runtime type.
            typeof(DBCoach).GetMethods()
                .First(m => m.Name == nameof(Add) && m.IsGenericMethodDefinition)
                .MakeGenericMethod(value.GetType())
                .Invoke(this, new[] { value });
        }

        public void AddList<T>(IEnumerable<T> values)
        {
            foreach (var item in values)
            {
                Add(item);
            }
        }

        public void AddListObject(IEnumerable values)
        {
            // Every item is stored under the runtime type of the first item: the sequence is cast
            // to that type and passed to AddList<T>, so an item of an unrelated type fails the
            // cast.
            var arr = values as object[] ?? values.Cast<object>().ToArray();
            if (arr.IsEmpty())
            {
                return;
            }

            var iter = arr.GetEnumerator();
            iter.MoveNext();
            var type = iter.Current?.GetType();
            var dbMethod = GetType().GetMethod(nameof(AddList))?.MakeGenericMethod(type);
            var typedValues = typeof(Enumerable).GetMethod(nameof(Enumerable.Cast))?.MakeGenericMethod(type).Invoke(null, new object[] { arr });
            dbMethod?.Invoke(this, new[] { typedValues });
        }

        public void Clear<T>()
        {
            if (DBDatas.ContainsKey(typeof(T)))
            {
                DBDatas[typeof(T)].Clear();
            }
        }

        /// <summary>
        /// Returns the items that are new or changed. An item is new when its key finds nothing in
        /// T's store, and changed when CompareObjects reports a difference. Example: with a key
        /// delegate on Id and a stored {Id=1, Name="a"}, incoming {1,"a"}, {1,"b"} and {2,"c"}
        /// yield the last two. With no store for T, all items are returned.
        /// </summary>
        public IEnumerable<T> CompareGetNewItems<T>(IEnumerable<T> values) where T : class
        {
            var metadataSubscribes = new List<T>();
            if (DBDatas.TryGetValue(typeof(T), out var baseDBData))
            {
                foreach (var item in values)
                {
                    var metadataSubscribe = baseDBData.GetData<T>(baseDBData.GetPK(item));
                    if (metadataSubscribe == null)
                    {
                        metadataSubscribes.Add(item);
                    }
                    else if (CompareObjects(metadataSubscribe, item) == false)
                    {
                        metadataSubscribes.Add(item);
                    }
                }
            }
            else
            {
                return values.ToList();
            }

            return metadataSubscribes;
        }

        /// <summary>
        /// Compares the read/write properties of two objects, taking the property list from obj1's
        /// runtime type. Two ICollection values compare by Count only, so equal-length lists with
        /// different elements count as equal. Two nulls at the top level count as unequal, while
        /// two null property values are skipped.
        /// </summary>
        public static bool CompareObjects<T>(T obj1, T obj2)
        {
            if (obj1 is ICollection coll1 && obj2 is ICollection coll2)
            {
                return coll1.Count == coll2.Count;
            }

            if (obj1 == null || obj2 == null)
            {
                return false;
            }

            var type = obj1.GetType();

            foreach (var item in type.GetProperties())
            {
                if (!item.CanRead || !item.CanWrite)
                {
                    continue;
                }

                var value = item.FastGetValue(obj1);
                var otherValue = item.FastGetValue(obj2);
                if (value == null && otherValue == null)
                {
                    continue;
                }
                else if (value == null || otherValue == null)
                {
                    return false;
                }
                else
                {
                    if (item.PropertyType.IsValueType)
                    {
                        // A boxed value whose runtime type is not the property's underlying type
                        // counts as a difference.
                        var valueType = Nullable.GetUnderlyingType(item.PropertyType) ?? item.PropertyType;
                        if (valueType != value.GetType() || valueType != otherValue.GetType())
                        {
                            return false;
                        }

                        // Only non-nullable float and double use a 0.0001 tolerance: 1.00005 and
                        // 1.0 are equal, while 1.0002 and 1.0 differ. Nullable ones reach the
                        // Equals branch below and compare exactly.
                        if (item.PropertyType == typeof(float) || item.PropertyType == typeof(double))
                        {
                            var num = Convert.ToDouble(value);
                            var otherNum = Convert.ToDouble(otherValue);
                            if (Math.Abs(num - otherNum) > 0.0001)
                            {
                                return false;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (item.PropertyType == typeof(decimal))
                        {
                            var num = Convert.ToDecimal(value);
                            var otherNum = Convert.ToDecimal(otherValue);
                            if (num != otherNum)
                            {
                                return false;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (item.PropertyType == typeof(DateTime))
                        {
                            // DateTime equality compares ticks only, so values that differ only in
                            // Kind count as equal.
                            var time = Convert.ToDateTime(value);
                            var otherTime = Convert.ToDateTime(otherValue);
                            if (time != otherTime)
                            {
                                return false;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (!value.Equals(otherValue))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Strings are compared by value; other reference-type properties are compared
                        // recursively by their read/write properties.
                        if (value is string ? !value.Equals(otherValue) : !CompareObjects(value, otherValue))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        public bool Contains<T>()
        {
            return DBDatas.ContainsKey(typeof(T));
        }

        public bool Contains<T>(T item)
        {
            return DBDatas.ContainsKey(typeof(T)) && DBDatas[typeof(T)].Contains(item);
        }

        public IEnumerable<T> ContainsKeys<T>(IEnumerable<T> data)
        {
            // Filters lazily; T's store is looked up on enumeration and must exist by then.
            return data.Where(i => DBDatas[typeof(T)].ContainsKey(i));
        }

        public Dictionary<Type, List<object>> GetAllPKs()
        {
            // Builds a snapshot of every type's keys, computing each through that store's
            // delegate.
            return DBDatas.ToDictionary(key => key.Key, value => value.Value.GetPKs());
        }

        public T GetData<T>(object key) where T : class
        {
            return DBDatas[typeof(T)].GetData<T>(key);
        }

        public List<T> GetDataList<T>()
        {
            // Returns null, not an empty list, when T has no store.
            if (DBDatas.ContainsKey(typeof(T)) == false)
            {
                return null;
            }

            return DBDatas[typeof(T)].GetDataList<T>();
        }

        public List<object> GetDataList(Type type)
        {
            if (DBDatas.TryGetValue(type, out var data))
            {
                return data.GetDataList<object>();
            }

            return null;
        }

        public IEnumerable<T> GetDatas<T>()
        {
            if (DBDatas.ContainsKey(typeof(T)))
            {
                return DBDatas[typeof(T)].GetDatas<T>();
            }

            return null;
        }

        public IEnumerable<object> GetDatas(Type type)
        {
            if (DBDatas.TryGetValue(type, out var data))
            {
                return data.GetDatas<object>();
            }

            return null;
        }

        public Func<T, TResult> GetPK<T, TResult>()
        {
            // The delegate set by SetPK is a Func<T, object>, so the cast succeeds only with
            // TResult as object; a store without a delegate yields null.
            if (DBDatas.ContainsKey(typeof(T)))
            {
                return (Func<T, TResult>)DBDatas[typeof(T)].PKDelegate;
            }

            return null;
        }

        public object GetPK<T>(T value)
        {
            return DBDatas[typeof(T)].GetPK(value);
        }

        public object GetPK(Type type, object value)
        {
            return DBDatas[type].GetPK(type, value);
        }

        public List<object> GetPKs<T>()
        {
            if (DBDatas.ContainsKey(typeof(T)))
            {
                return DBDatas[typeof(T)].GetPKs<T>();
            }

            return null;
        }

        public void Remove<T>(T value)
        {
            if (DBDatas.ContainsKey(typeof(T)))
            {
                DBDatas[typeof(T)].Remove(value);
            }
        }

        public void RemoveList<T>(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Must run before anything is added for T: Add creates a store without a delegate, after
        /// which TryAdd fails and this throws.
        /// </summary>
        public void SetPK<T>(Func<T, object> pkDelegate)
        {
            if (DBDatas.TryAdd(typeof(T), new DBData<T, object>(pkDelegate)) == false)
            {
                throw new Exception("重复的主键委托");
            }
        }
    }

    /// <summary>
    /// Closes the base store over a key delegate type and adds no behaviour of its own.
    /// </summary>
    public sealed class DBData<T, TResult> : BaseDBData
    {
        public DBData()
        {
        }

        public DBData(Func<T, TResult> pkDelegate) : base(pkDelegate)
        {
        }
    }
}
