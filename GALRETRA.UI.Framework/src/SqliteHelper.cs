/*
 * Keeps one helper per DBFileType, each bound to its own SQLite file. Every operation opens a new
 * Chloe context, runs, and disposes it. A write either runs at once or is chained onto one task
 * per file. Reads, synchronous writes and DropDB first wait for that chain, so they see every
 * write queued before them. Tables are built from Chloe's entity descriptors, and columns an
 * existing table lacks are added to it.
 */
using Chloe;
using Chloe.Descriptors;
using Chloe.SQLite;
using GALRETRA.UI.Structs;
using static GALRETRA.UI.Utility.AppLog;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 本地数据库，每个 DBFileType 一个文件 (DB/&lt;DBFileType&gt;.db)
    /// </summary>
    public class SqliteHelper
    {
        private const string dbPath = "DB";
        /// <summary>
        /// One interceptor is shared by all files and all contexts.
        /// </summary>
        private static readonly DbCommandInterceptor interceptor = new DbCommandInterceptor();
        /// <summary>
        /// GetOrAdd keeps only one helper per file type even when two threads ask at once.
        /// </summary>
        private static readonly ConcurrentDictionary<DBFileType, SqliteHelper> instances = new ConcurrentDictionary<DBFileType, SqliteHelper>();

        private readonly string dbFile;
        /// <summary>
        /// Guards reading and replacing writeTask, so that two writes queued at once can't both
        /// chain onto the same predecessor, which would drop one of them from the chain.
        /// </summary>
        private readonly object writeLock = new object();
        /// <summary>
        /// Writes with isAsync run here one after another; reads and synchronous writes wait for it first.
        /// </summary>
        private Task writeTask = Task.FromResult(0);

        private SqliteHelper(DBFileType dbFileType)
        {
            // For example Durable gives DB/Durable.db, relative to the current working directory.
            dbFile = Path.Combine(dbPath, dbFileType + ".db");
        }

        /// <summary>
        /// Without an argument the durable file, which holds the user's settings.
        /// </summary>
        public static SqliteHelper Instance(DBFileType dbFileType = DBFileType.Durable)
        {
            return instances.GetOrAdd(dbFileType, i => new SqliteHelper(i));
        }

        #region 数据库

        public void Initialize()
        {
            CreateDB();
        }

        /// <summary>
        /// Creates the folder and the file when missing; opening a connection creates the file.
        /// </summary>
        public void CreateDB()
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(dbPath);
            if (!File.Exists(dbFile))
                Begin(db => db.Session.ExecuteNonQuery("PRAGMA user_version"));
        }

        public void DropDB()
        {
            // Waits for queued writes first, so none of them is still running on the file when it
            // is deleted.
            Flush();
            if (File.Exists(dbFile))
                File.Delete(dbFile);
        }

        #endregion

        #region 表

        public void CreateTable<T>()
        {
            CreateTableEx(typeof(T));
        }

        /// <summary>
        /// Creates the table when missing and adds the columns an older file lacks. A ColumnDefaultValue becomes
        /// the column's DEFAULT, so rows stored before the column existed read that value.
        /// </summary>
        public void CreateTableEx(Type type)
        {
            var descriptor = EntityTypeContainer.GetDescriptor(type);
            // Only primitive-mapped properties become columns; NotMapped members are left out.
            var columns = descriptor.PrimitivePropertyDescriptors;
            var table = $"[{descriptor.TableName}]";
            var definitions = columns.Select(ColumnDefinition).ToList();
            // Several key columns give one composite primary key.
            if (descriptor.PrimaryKeys.Count > 0)
                definitions.Add($"PRIMARY KEY ({string.Join(",", descriptor.PrimaryKeys.Select(i => $"[{i.ColumnName}]"))})");
            Begin(db =>
            {
                // IF NOT EXISTS leaves an existing table unchanged, so the next steps add the
                // columns it lacks.
                db.Session.ExecuteNonQuery($"CREATE TABLE IF NOT EXISTS {table} ({string.Join(",", definitions)})");
                var names = new List<string>();
                using (var reader = db.Session.ExecuteReader($"PRAGMA table_info({table})"))
                {
                    while (reader.Read())
                        names.Add((string)reader["name"]);
                }
                // SQLite column names ignore case, so the comparison does too.
                foreach (var column in columns.Where(i => !names.Contains(i.ColumnName, StringComparer.OrdinalIgnoreCase)))
                    db.Session.ExecuteNonQuery($"ALTER TABLE {table} ADD COLUMN {ColumnDefinition(column)}");
                // The count isn't used; it is returned only because Begin needs a result.
                return names.Count;
            });
        }

        public void DropTable<T>()
        {
            var descriptor = EntityTypeContainer.GetDescriptor(typeof(T));
            Begin(db => db.Session.ExecuteNonQuery($"DROP TABLE IF EXISTS [{descriptor.TableName}]"));
        }

        #endregion

        #region 查询

        /// <summary>
        /// The first row, or null.
        /// </summary>
        public T Query<T>()
        {
            // Without an ORDER BY, SQLite doesn't define which row comes first.
            return Begin(db => db.Query<T>().FirstOrDefault());
        }

        public T Query<T>(Expression<Func<T, bool>> predicate)
        {
            return Begin(db => db.Query<T>().Where(predicate).FirstOrDefault());
        }

        public List<T> QueryList<T>()
        {
            return Begin(db => db.Query<T>().ToList());
        }

        public List<T> QueryList<T>(Expression<Func<T, bool>> predicate)
        {
            return Begin(db => db.Query<T>().Where(predicate).ToList());
        }

        public IList QueryListByType(Type type)
        {
            // Type.EmptyTypes picks the QueryList overload without parameters. An exception thrown
            // inside reaches the caller wrapped in a TargetInvocationException.
            var method = typeof(SqliteHelper).GetMethod(nameof(QueryList), Type.EmptyTypes).MakeGenericMethod(type);
            return (IList)method.Invoke(this, null);
        }

        #endregion

        #region 写入

        /// <summary>
        /// With isAsync the write is queued and runs after the earlier ones; its errors are logged.
        /// </summary>
        public void Add<T>(T item, bool isAsync = true)
        {
            // The default is asynchronous; a later read still sees the row because reads wait for
            // the queue.
            Write(db => db.Insert(item), isAsync);
        }

        public void AddList<T>(IEnumerable<T> items, bool isAsync = true)
        {
            // The sequence is enumerated now, on the caller's thread, not when the queued write
            // runs.
            var list = items.ToList();
            Write(db => db.InsertRange(list), isAsync);
        }

        /// <summary>
        /// Updates the row with the item's primary key, or inserts the item when there is none.
        /// </summary>
        public void Update<T>(T item, bool isAsync = true)
        {
            Write(db => Upsert(db, item), isAsync);
        }

        public void UpdateList<T>(IEnumerable<T> items, bool isAsync = true)
        {
            var list = items.ToList();
            // All items are upserted in one transaction.
            Write(db => db.UseTransaction(() => list.ForEach(i => Upsert(db, i))), isAsync);
        }

        public void Delete<T>(T item)
        {
            // Deletes always run synchronously, after every queued write.
            Write(db => db.Delete(item), false);
        }

        public void Delete<T>(Expression<Func<T, bool>> predicate)
        {
            Write(db => db.Delete(predicate), false);
        }

        public void DeleteList<T>(IEnumerable<T> items)
        {
            var list = items.ToList();
            Write(db => db.UseTransaction(() => list.ForEach(i => db.Delete(i))), false);
        }

        public void DeleteByType(Type type)
        {
            ClearTable(type);
        }

        /// <summary>
        /// Deletes every stored row of the type.
        /// </summary>
        public void DeleteDBAllDatas(Type type)
        {
            ClearTable(type);
        }

        public void Clear<T>()
        {
            ClearTable(typeof(T));
        }

        #endregion

        /// <summary>
        /// Runs func on a new context of this file, after the queued writes. Every command goes through the
        /// DbCommandInterceptor, which logs it.
        /// </summary>
        public TResult Begin<TResult>(Func<DbContext, TResult> func)
        {
            Flush();
            return Run(func);
        }

        private TResult Run<TResult>(Func<DbContext, TResult> func)
        {
            // A new connection is opened on each call and closed when the context is disposed.
            using (var db = new SQLiteContext(new SQLiteConnectionFactory($"Data Source={dbFile}")))
            {
                db.Session.AddInterceptor(interceptor);
                return func(db);
            }
        }

        private void Write(Action<DbContext> action, bool isAsync)
        {
            if (!isAsync)
            {
                // Runs on the caller's thread after the queue has drained, and its exceptions
                // reach the caller.
                Begin(db => { action(db); return 0; });
                return;
            }
            lock (writeLock)
            {
                // The continuation runs after the previous write, whether that write succeeded or
                // failed. Because errors are caught inside it, writeTask never faults, so the Wait
                // in Flush does not throw for a failed queued write.
                writeTask = writeTask.ContinueWith(t =>
                {
                    try
                    {
                        // This calls Run, not Begin. Begin would wait on writeTask, which is this
                        // task or one chained after it, so the write would wait for itself.
                        Run(db => { action(db); return 0; });
                    }
                    catch (Exception e)
                    {
                        // The caller is never told about the failure; it is only logged.
                        ShellLogger.Error(e);
                    }
                });
            }
        }

        private void Flush()
        {
            Task task;
            lock (writeLock)
                task = writeTask;
            // The wait happens outside the lock, so new writes can still be queued meanwhile.
            // Writes queued after the copy are not waited for.
            task.Wait();
        }

        private static void Upsert<T>(DbContext db, T item)
        {
            // Update returns the number of rows it changed. 0 means no row has the key, so the
            // item is inserted.
            if (db.Update(item) == 0)
                db.Insert(item);
        }

        private void ClearTable(Type type)
        {
            var descriptor = EntityTypeContainer.GetDescriptor(type);
            // Removes all rows synchronously and keeps the table.
            Write(db => db.Session.ExecuteNonQuery($"DELETE FROM [{descriptor.TableName}]"), false);
        }

        private static string ColumnDefinition(PrimitivePropertyDescriptor column)
        {
            // Nullable types map like their underlying type, so int? becomes INTEGER. No NOT NULL
            // is written, so every column accepts NULL.
            var type = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
            string dbType;
            // char and the other integer primitives become INTEGER, and decimal becomes REAL.
            // Strings and every other type become TEXT.
            if (type == typeof(bool) || type.IsEnum || (type.IsPrimitive && type != typeof(float) && type != typeof(double)))
                dbType = "INTEGER";
            else if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
                dbType = "REAL";
            else if (type == typeof(DateTime))
                dbType = "DATETIME";
            else if (type == typeof(byte[]))
                dbType = "BLOB";
            else
                dbType = "TEXT";
            var definition = $"[{column.ColumnName}] {dbType}";
            var defaultValue = (ColumnDefaultValueAttribute)Attribute.GetCustomAttribute(column.Property, typeof(ColumnDefaultValueAttribute));
            // The DEFAULT is written only when the attribute has a non-null value.
            if (defaultValue?.Value != null)
                definition += " DEFAULT " + Literal(defaultValue.Value);
            return definition;
        }

        /// <summary>
        /// A DEFAULT takes no parameter, so the attribute's value is written as a literal.
        /// </summary>
        private static string Literal(object value)
        {
            switch (value)
            {
                case bool b:
                    return b ? "1" : "0";
                case string s:
                    // Quotes are doubled inside the literal, so it's becomes 'it''s'.
                    return "'" + s.Replace("'", "''") + "'";
                case Enum e:
                    // An enum is written as its number, which is how enum columns are stored as
                    // INTEGER.
                    return Convert.ToInt64(e, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                default:
                    // The invariant culture keeps 1.5 as "1.5" on systems where the decimal
                    // separator is a comma.
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
