// Stands in for DataAdapter of the DotNetty.ProCli client library: the in-memory store of the rows
// a client receives, one keyed table per row type, with subscribers per type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DotNetty.ProCli
{
    public class DataAdapter
    {
        private readonly object sync = new object();
        private readonly Dictionary<Type, Dictionary<string, IKeyDataBase>> tables = new Dictionary<Type, Dictionary<string, IKeyDataBase>>();
        private readonly Dictionary<Type, List<Delegate>> subscribers = new Dictionary<Type, List<Delegate>>();

        /// <summary>
        /// Stores the rows by key; a row whose key is stored already replaces it only when it is the
        /// newer version. The subscribers of T then get the rows taken.
        /// </summary>
        public void Add<T>(T[] items) where T : IKeyDataBase
        {
            var taken = new List<T>();
            lock (sync)
            {
                var table = GetTable(typeof(T));
                foreach (var item in items)
                {
                    if (table.TryGetValue(item.Key, out IKeyDataBase stored) && !item.IsNewVersion(stored))
                    {
                        continue;
                    }
                    table[item.Key] = item;
                    taken.Add(item);
                }
            }
            Publish(taken.ToArray());
        }

        /// <summary>
        /// Drops every row of T.
        /// </summary>
        public void Remove<T>() where T : IKeyDataBase
        {
            lock (sync)
            {
                tables.Remove(typeof(T));
            }
        }

        /// <summary>
        /// Drops the rows of T with the keys of the given rows.
        /// </summary>
        public void Remove<T>(T[] items) where T : IKeyDataBase
        {
            lock (sync)
            {
                var table = GetTable(typeof(T));
                foreach (var item in items)
                {
                    table.Remove(item.Key);
                }
            }
        }

        /// <summary>
        /// The rows of T stored now.
        /// </summary>
        public List<T> Get<T>() where T : IKeyDataBase
        {
            lock (sync)
            {
                return GetTable(typeof(T)).Values.Cast<T>().ToList();
            }
        }

        /// <summary>
        /// The rows of T stored now under the key (none when no row has it).
        /// </summary>
        public List<T> Get<T>(string key) where T : IKeyDataBase
        {
            lock (sync)
            {
                return GetTable(typeof(T)).Values.Cast<T>().Where(x => x.Key == key).ToList();
            }
        }

        /// <summary>
        /// The action gets the rows of T that each later Add takes.
        /// </summary>
        public void Subscribe<T>(Action<T[]> action) where T : IKeyDataBase
        {
            lock (sync)
            {
                if (!subscribers.TryGetValue(typeof(T), out List<Delegate> list))
                {
                    list = new List<Delegate>();
                    subscribers.Add(typeof(T), list);
                }
                list.Add(action);
            }
        }

        private Dictionary<string, IKeyDataBase> GetTable(Type type)
        {
            if (!tables.TryGetValue(type, out Dictionary<string, IKeyDataBase> table))
            {
                table = new Dictionary<string, IKeyDataBase>();
                tables.Add(type, table);
            }
            return table;
        }

        private void Publish<T>(T[] items)
        {
            Delegate[] actions;
            lock (sync)
            {
                if (items.Length == 0 || !subscribers.TryGetValue(typeof(T), out List<Delegate> list))
                {
                    return;
                }
                actions = list.ToArray();
            }
            foreach (Action<T[]> action in actions)
            {
                action(items);
            }
        }
    }
}
