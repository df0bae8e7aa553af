/*
 * General-purpose extension helpers used across the UI layer: add-or-replace and bulk add or
 * remove for lists and collections, duplicate detection by key, emptiness and count checks,
 * conversion to observable or binding collections, string and type-name formatting, and binary
 * serialization through one shared GroBuf serializer. Most methods stand alone, but some lean on
 * each other. Contains and ToObservableCollection call IsEmpty, ToBindingList calls the
 * Collection<T> AddRange, AddRange for ICollection uses this class's ForEach, and UpdateItem by
 * value resolves an index and hands off to UpdateItem by index. The only shared state is the
 * static serializer, built once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using GroBuf;
using GroBuf.DataMembersExtracters;

namespace GALRETRA.UI.Utility
{
    public static class LinqExtend
    {
        /// <summary>
        /// Holds the first item seen for a key and how many times that key has appeared so far; the
        /// keyed GetDuplicates overloads keep only entries whose Count rose above 1.
        /// </summary>
        private class DuplicateItem<TSource>
        {
            public DuplicateItem(TSource source)
            {
                this.Source = source;
                // Count starts at 1 because an instance is created only on the first occurrence of
                // a key.
                this.Count = 1;
            }
            public int Count
            {
                get;
                set;
            }
            public TSource Source
            {
                get;
            }
        }

        #region Dictionary


        /// <summary>
        /// 更新或添加
        /// </summary>
        public static void AddOrUpdate<TKey, TValue>(this Dictionary<TKey, TValue> keyValues, KeyValuePair<TKey, TValue> keyValue)
        {
            // Indexer assignment adds a missing key or overwrites an existing one, so unlike
            // Dictionary.Add it never throws on a duplicate key.
            keyValues[keyValue.Key] = keyValue.Value;
        }
        #endregion
        #region List扩展

        /// <summary>
        /// 更新或添加
        /// </summary>
        public static void AddOrUpdate<T>(this IList<T> source, IEnumerable<T> target, Func<T, T, bool> predicate)
        {
            // Each target item is matched with predicate(existing, item) against the list as it
            // currently stands, so items appended or replaced earlier in this loop can be matched
            // and replaced by later ones.
            foreach (var item in target)
            {
                source.AddOrUpdate(item, i => predicate(i, item));
            }
        }

        /// <summary>
        /// 更新或添加
        /// </summary>
        public static void AddOrUpdate<T>(this IList<T> source, T target, Func<T, bool> predicate)
        {
            // Pairs each element with its position so the index of the first match is known; the
            // projection is an anonymous reference type, so null from FirstOrDefault means nothing
            // matched.
            var one = source.Select((item, i) => new { Item = item, Index = i }).FirstOrDefault(x => predicate(x.Item));
            if (one == null)
            {
                source.Add(target);
            }
            else
            {
                var index = one.Index;
                // Inserting at the index and then removing index + 1 replaces the matched element
                // in place, keeping order and count; e.g. [a,b,c] with b at 1 becomes [a,t,b,c],
                // then [a,t,c].
                source.Insert(index, target);
                source.RemoveAt(index + 1);
            }
        }

        public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            try
            {
                // Materializes the items once so a lazy sequence is not enumerated separately by
                // Any and by the adds. Any exception from enumeration or Add is traced and
                // swallowed, leaving already-added items in source.
                var list = items as T[] ?? items.ToArray();
                if (!list.Any())
                {
                    return;
                }
                list.ForEach(source.Add);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message, ex);
            }
        }

        #endregion
        #region Collection扩展

        /// <summary>
        ///     扩展Collection的AddRange方法
        /// </summary>
        public static void AddRange<T>(this Collection<T> source, IEnumerable<T> items)
        {
            if (source != null)
            {
                // A null source is skipped without error; the items are copied to a List before
                // adding.
                items.ToList<T>().ForEach(source.Add);
            }
        }
        #endregion
        #region 扩展

        /// <summary>
        /// 转换为指定的类型
        /// </summary>
        public static T As<T>(this object source)
        {
            // Yields default(T) (null for reference types, zero-like for value types) when source
            // is not a T, where a direct cast would throw.
            return source is T ? (T)source : default(T);
        }

        /// <summary>
        ///  验证密码
        /// </summary>
        public static bool CheckPassword(this string password, out string message)
        {
            // The lookaheads require at least one digit, one lowercase letter, one uppercase
            // letter, and a character other than a letter or digit that follows at least one
            // printable ASCII character; the match itself needs at least 8 characters.
            var match = Regex.Match(password, @"(?=.*[0-9])(?=.*[a-z])(?=.*[A-Z])(?=([\x21-\x7e]+)[^a-zA-Z0-9]).{8,30}");
            // message stays null when the password passes.
            message = null;
            if (!match.Success)
            {
                message = "密码必须包含[数字]、[大小写字母]、[特殊符号]且至少[8]位";
            }
            return match.Success;
        }

        /// <summary>
        ///     是否包括
        /// </summary>
        public static bool Contains<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            // Materializes the source once; an empty sequence or a null predicate yields false
            // rather than an exception.
            var datas = source as TSource[] ?? source.ToArray();
            if (datas.IsEmpty() || predicate == null)
            {
                return false;
            }
            return datas.ToList<TSource>().Any(predicate);
        }

        /// <summary>
        ///     返回集合元素数目
        /// </summary>
        /// <param name="items">要计算元素数目的集合</param>
        public static int Count(this IEnumerable items)
        {
            var result = 0;
            if (items == null)
            {
                return result;
            }
            // IList and ICollection are checked first so their Count property is used without
            // enumerating; any other sequence is enumerated in full. A null input counts as 0.
            var list = items as IList;
            if (list != null)
            {
                return list.Count;
            }
            if (items is ICollection collection)
            {
                return collection.Count;
            }
            result += items.Cast<object>().Count<object>();
            return result;
        }

        /// <summary>
        /// A single serializer is shared by SerializeGroBuf and DeserializeGroBuf so both use the
        /// same member extraction (properties); bytes round-trip only with matching configuration
        /// and type.
        /// </summary>
        private static readonly Serializer serializer = new Serializer(new PropertiesExtractor());


        /// <summary>
        /// 使用GroBuf将对象序列化成字节码
        /// </summary>
        /// <typeparam name="T">需要序列化的类型</typeparam>
        /// <param name="obj">需要被序列化的对象</param>
        /// <returns>序列化后的字节码</returns>
        public static byte[] SerializeGroBuf<T>(this T obj)
        {
            // Serializes according to the static type T at the call site.
            return serializer.Serialize(obj);
        }

        /// <summary>
        /// 使用GroBuf将字节码反序列化成对象
        /// </summary>
        /// <typeparam name="T">返回对象的类型</typeparam>
        /// <param name="bytes">需要被反序列化的字节码</param>
        /// <returns>反序列化后的对象</returns>
        public static T DeserializeGroBuf<T>(this byte[] bytes)
        {
            return serializer.Deserialize<T>(bytes);
        }

        /// <summary>
        ///     去除重复
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            // Lazily yields the first element for each key and skips later elements whose key is
            // equal under the default comparer; e.g. selecting length over "a", "bb", "c" yields
            // "a" and "bb".
            var seenKeys = new HashSet<TKey>();
            foreach (var element in source)
            {
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }

        /// <summary>
        ///     枚举转集合
        /// </summary>
        public static IEnumerable<T> Enums<T>(this object source)
        {
            // The source argument is not used; only T matters, and Enum.GetValues requires T to be
            // an enum type, otherwise it throws.
            return (T[])Enum.GetValues(typeof(T));
        }

        /// <summary>
        ///     首字母转小写
        /// </summary>
        public static string FirstLetterToLower(this string input)
        {
            // Null or empty input comes back unchanged; ToLower uses the current culture.
            return string.IsNullOrEmpty(input) ? input : $"{char.ToLower(input[0])}{(input.Length > 1 ? input.Substring(1) : "")}";
        }

        /// <summary>
        ///     首字母转大写
        /// </summary>
        public static string FirstLetterToUpper(this string input)
        {
            // Null or empty input comes back unchanged; ToUpper uses the current culture.
            return string.IsNullOrEmpty(input) ? input : $"{char.ToUpper(input[0])}{(input.Length > 1 ? input.Substring(1) : "")}";
        }

        /// <summary>
        ///     执行
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var obj in items)
            {
                action(obj);
            }
        }

        /// <summary>
        ///     获取重复的条目
        /// </summary>
        public static TSource GetDuplicate<TSource, TResult>(this IEnumerable<TSource> items, Func<TSource, TResult> selector)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            if (selector == null)
            {
                throw new ArgumentNullException(nameof(selector));
            }

            // Returns the first item whose key repeats an earlier key and stops enumerating there;
            // e.g. keys 1, 2, 1 return the third element. When no key repeats the result is
            // default(TSource), which cannot be told apart from a duplicate that is itself
            // default.
            var dic = new Dictionary<TResult, DuplicateItem<TSource>>();
            foreach (var item in items)
            {
                var key = selector(item);
                if (dic.TryGetValue(key, out var value))
                {
                    value.Count++;
                    return item;
                }
                dic.Add(key, new DuplicateItem<TSource>(item));
            }
            return default(TSource);
        }

        /// <summary>
        ///     获取重复的条目
        /// </summary>
        public static TSource GetDuplicate<TSource, TResult>(this IEnumerable<TSource> items, Func<TSource, TResult> selector, IEqualityComparer<TResult> equalityComparer)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            if (selector == null)
            {
                throw new ArgumentNullException(nameof(selector));
            }

            if (equalityComparer == null)
            {
                throw new ArgumentNullException(nameof(equalityComparer));
            }

            // Same first-repeat search as the selector overload, but keys are compared with the
            // supplied comparer, e.g. a case-insensitive string comparer.
            var dic = new Dictionary<TResult, DuplicateItem<TSource>>(equalityComparer);
            foreach (var item in items)
            {
                var key = selector(item);
                if (dic.TryGetValue(key, out var value))
                {
                    value.Count++;
                    return item;
                }
                dic.Add(key, new DuplicateItem<TSource>(item));
            }
            return default(TSource);
        }

        /// <summary>
        ///     获取重复的条目
        /// </summary>
        public static TSource GetDuplicate<TSource>(this IEnumerable<TSource> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            // Compares the items themselves with their default equality and returns the first item
            // equal to an earlier one.
            var dic = new Dictionary<TSource, int>();
            foreach (var item in items)
            {
                if (dic.ContainsKey(item))
                {
                    return item;
                }
                else
                {
                    dic.Add(item, 1);
                }
            }
            return default(TSource);
        }

        /// <summary>
        ///     获取重复的条目
        /// </summary>
        public static TSource[] GetDuplicates<TSource, TResult>(this IEnumerable<TSource> items, Func<TSource, TResult> selector)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            if (selector == null)
            {
                throw new ArgumentNullException(nameof(selector));
            }

            // Counts every key, then returns the first item seen for each key that occurred more
            // than once, one entry per repeated key; e.g. keys a, b, a, a yield just the first
            // a-keyed item.
            var dic = new Dictionary<TResult, DuplicateItem<TSource>>();
            foreach (var item in items)
            {
                var key = selector(item);
                if (dic.TryGetValue(key, out var value))
                {
                    value.Count++;
                    continue;
                }
                dic.Add(key, new DuplicateItem<TSource>(item));
            }
            return dic.Where(i => i.Value.Count > 1).Select(i => i.Value.Source).ToArray();
        }

        /// <summary>
        ///     获取重复的条目
        /// </summary>
        public static TSource[] GetDuplicates<TSource, TResult>(this IEnumerable<TSource> items, Func<TSource, TResult> selector, IEqualityComparer<TResult> equalityComparer)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            if (selector == null)
            {
                throw new ArgumentNullException(nameof(selector));
            }

            if (equalityComparer == null)
            {
                throw new ArgumentNullException(nameof(equalityComparer));
            }

            // Same as the selector overload with keys compared by the supplied comparer.
            var dic = new Dictionary<TResult, DuplicateItem<TSource>>(equalityComparer);
            foreach (var item in items)
            {
                var key = selector(item);
                if (dic.TryGetValue(key, out var value))
                {
                    value.Count++;
                    continue;
                }
                dic.Add(key, new DuplicateItem<TSource>(item));
            }
            return dic.Where(i => i.Value.Count > 1).Select(i => i.Value.Source).ToArray();
        }

        /// <summary>
        ///     获取重复的条目
        /// </summary>
        public static TSource[] GetDuplicates<TSource>(this IEnumerable<TSource> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            var dic = new Dictionary<TSource, int>();
            foreach (var item in items)
            {
                if (dic.ContainsKey(item))
                {
                    dic[item]++;
                }
                else
                {
                    dic.Add(item, 1);
                }
            }
            // Each repeated value appears once in the result regardless of how many times it
            // occurred.
            return dic.Where(i => i.Value > 1).Select(i => i.Key).ToArray();
        }

        /// <summary>
        /// 插入或更新
        /// </summary>
        public static bool InsertOrUpdate<T>(this IList<T> source, T target, Func<T, bool> predicate)
        {
            // Unlike AddOrUpdate, an unmatched target is inserted at index 0; the result is true
            // when inserted and false when an existing element was replaced in place.
            var one = source.Select((item, i) => new { Item = item, Index = i }).FirstOrDefault(x => predicate(x.Item));
            if (one == null)
            {
                source.Insert(0, target);
                return true;
            }
            var index = one.Index;
            source.Insert(index, target);
            source.RemoveAt(index + 1);
            return false;
        }

        /// <summary>
        ///     是否是指定的类型
        /// </summary>
        public static bool Is<T>(this object source)
        {
            return source is T;
        }

        /// <summary>
        ///     是否泛型集合
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> items)
        {
            // The generic overload adds only the null check and defers to the non-generic IsEmpty.
            return items == null || ((IEnumerable)items).IsEmpty();
        }

        /// <summary>
        ///     是否集合
        /// </summary>
        public static bool IsEmpty(this IEnumerable items)
        {
            if (items == null)
            {
                return true;
            }

            // Non-array sequences are copied to an array just to test for an element, so a lazy
            // sequence is enumerated in full.
            return !(items as object[] ?? items.Cast<object>().ToArray()).Any();
        }

        /// <summary>
        ///     是否是接口
        /// </summary>
        public static bool IsInterface<T, TInterface>(this T t)
        {
            // Uses the static type T, not the runtime type of t.
            return typeof(T).IsInterface<TInterface>();
        }

        /// <summary>
        ///     是否是接口
        /// </summary>
        public static bool IsInterface<TInterface>(this Type type)
        {
            // GetInterface searches by the interface's simple Name, not a Type reference.
            return type.GetInterface(typeof(TInterface).Name) != null;
        }

        /// <summary>
        ///     是否空对象
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            // Equivalent to IsEmpty, which also treats null as empty.
            return items == null || items.IsEmpty();
        }

        /// <summary>
        ///     是否数字
        /// </summary>
        public static bool IsNumberic(this string str)
        {
            // Accepts an optional sign, digits, an optional point and digits; every part is
            // optional, so "", "+" and "." match as well as "12" and "-3.5".
            return Regex.IsMatch(str, "^[+-]?\\d*[.]?\\d*$");
        }

        /// <summary>
        ///     删除集合
        /// </summary>
        public static void RemoveRange<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            try
            {
                // The items are copied first so removals from source cannot disturb their
                // enumeration; Contains is evaluated lazily per item, and Remove takes out one
                // occurrence each time. Exceptions are traced and swallowed.
                foreach (var item in items.ToList<T>().Where(source.Contains))
                {
                    source.Remove(item);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message, ex);
            }
        }

        /// <summary>
        ///     删除集合
        /// </summary>
        public static IEnumerable<T> RemoveRange<T>(this IEnumerable<T> source, IEnumerable<T> items)
        {
            try
            {
                // Works on a copy and returns it, so the caller's sequence is unchanged; on an
                // exception the result is null.
                var list = source.ToList<T>();

                foreach (var item in items.ToList<T>().Where(list.Contains))
                {
                    list.Remove(item);
                }
                return list;
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        ///     转为BindingList
        /// </summary>
        public static BindingList<T> ToBindingList<T>(this IEnumerable<T> items)
        {
            var result = new BindingList<T>();
            // BindingList<T> derives from Collection<T>, so the Collection<T> AddRange overload is
            // the one chosen here.
            result.AddRange(items);
            return result;
        }

        /// <summary>
        ///     布尔转字符
        /// </summary>
        public static string ToBoolString(this bool value)
        {
            return value ? "是" : "否";
        }

        /// <summary>
        ///     转为列表
        /// </summary>
        public static DispatcherObservableCollection<T> ToDispatcherObservableCollection<T>(this IEnumerable<T> items)
        {
            var list = items as T[] ?? items.ToArray();
            // Both branches build a new DispatcherObservableCollection; an empty input uses the
            // parameterless constructor.
            return list.Any() ? new DispatcherObservableCollection<T>(list) : new DispatcherObservableCollection<T>();
        }

        /// <summary>
        ///     转为List
        /// </summary>
        public static List<object> ToList(this IEnumerable source)
        {
            // A null source gives an empty list rather than an exception.
            return source == null ? new List<object>() : new List<object>(source.Cast<object>());
        }

        /// <summary>
        ///     转为列表
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items)
        {
            var list = items as T[] ?? items.ToArray();
            // An empty input produces an empty collection from the parameterless constructor.
            return !list.IsEmpty() ? new ObservableCollection<T>(list) : new ObservableCollection<T>();
        }

        /// <summary>
        ///     类型名称
        /// </summary>
        public static string TypeName(this Type type)
        {
            // Strips the backtick arity suffix and formats type arguments recursively; e.g.
            // Dictionary<string, List<int>> becomes "Dictionary<String,List<Int32>>".
            var name = type.Name;
            if (type.GenericTypeArguments.Length == 0)
            {
                return type.Name;
            }
            name = name.Remove(name.IndexOf('`'));
            return $"{name}<{string.Join(",", type.GenericTypeArguments.Select(i => i.TypeName()))}>";
        }

        public static string TypeName(this object obj)
        {
            var type = obj.GetType();
            // When obj is itself a Type, that type is formatted instead of the runtime type
            // object's own class.
            if (obj is Type)
            {
                type = obj as Type;
            }
            var name = type.Name;
            if (type.GenericTypeArguments.Length == 0)
            {
                return type.Name;
            }
            name = name.Remove(name.IndexOf('`'));
            return $"{name}<{string.Join(",", type.GenericTypeArguments.Select(i => i.TypeName()))}>";
        }

        /// <summary>
        ///     更新条目
        /// </summary>
        public static void UpdateItem<TSource>(this IList<TSource> source, TSource oldItem, TSource newItem)
        {
            // IndexOf returns -1 when oldItem is absent, which the index overload rejects, so
            // nothing changes.
            var index = source.IndexOf(oldItem);
            source.UpdateItem(index, newItem);
        }

        /// <summary>
        ///     更新条目
        /// </summary>
        public static void UpdateItem<TSource>(this IList<TSource> source, int index, TSource newItem)
        {
            // A null list or an index outside 0..Count-1 is ignored silently. The lock only
            // excludes other code that locks the same list instance.
            if (source == null || source.Count <= index || index <= -1)
            {
                return;
            }
            lock (source)
            {
                source[index] = newItem;
            }
        }
        #endregion
    }
}
