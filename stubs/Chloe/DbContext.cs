// Stands in for Chloe.DbContext of the Chloe ORM: query, insert, update and delete of mapped entities.
// SQL is built from Chloe.Descriptors; every value goes in as a parameter.
using Chloe.Descriptors;
using Chloe.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Chloe
{
    public abstract class DbContext : IDisposable
    {
        readonly DbSession session;

        protected DbContext(IDbConnectionFactory dbConnectionFactory)
        {
            session = new DbSession(dbConnectionFactory.CreateConnection);
        }

        public IDbSession Session => session;

        public IQuery<TEntity> Query<TEntity>()
        {
            return new Query<TEntity>(this);
        }

        /// <summary>
        /// Every mapped column, the key included, goes into the INSERT with the value the entity
        /// holds, and nothing is read back into the entity afterwards; Chloe itself sets an
        /// auto-increment key on the entity after inserting.
        /// </summary>
        public TEntity Insert<TEntity>(TEntity entity)
        {
            var descriptor = EntityTypeContainer.GetDescriptor(entity.GetType());
            var columns = descriptor.PrimitivePropertyDescriptors;
            var parameters = columns.Select((c, i) => new DbParam("@P_" + i, c.GetDbValue(entity))).ToArray();
            session.ExecuteNonQuery($"INSERT INTO {Quote(descriptor.TableName)}({string.Join(",", columns.Select(c => Quote(c.ColumnName)))}) VALUES({string.Join(",", parameters.Select(p => p.Name))})", parameters);
            return entity;
        }

        public void InsertRange<TEntity>(List<TEntity> entities)
        {
            UseTransaction(() => entities.ForEach(i => Insert(i)));
        }

        /// <summary>
        /// Updates the row with the entity's primary key; returns the number of rows changed.
        /// </summary>
        public int Update<TEntity>(TEntity entity)
        {
            var descriptor = GetKeyedDescriptor(entity.GetType());
            var columns = descriptor.PrimitivePropertyDescriptors.Where(c => !c.IsPrimaryKey).ToList();
            var parameters = new List<DbParam>();
            var sets = columns.Select(c => $"{Quote(c.ColumnName)}={AddParam(parameters, c.GetDbValue(entity))}").ToList();
            var where = KeyCondition(descriptor, entity, parameters);
            if (sets.Count == 0)
                return Convert.ToInt32(session.ExecuteScalar($"SELECT COUNT(*) FROM {Quote(descriptor.TableName)} WHERE {where}", parameters.ToArray()));
            return session.ExecuteNonQuery($"UPDATE {Quote(descriptor.TableName)} SET {string.Join(",", sets)} WHERE {where}", parameters.ToArray());
        }

        /// <summary>
        /// Deletes the row with the entity's primary key; returns the number of rows deleted.
        /// </summary>
        public int Delete<TEntity>(TEntity entity)
        {
            var descriptor = GetKeyedDescriptor(entity.GetType());
            var parameters = new List<DbParam>();
            var where = KeyCondition(descriptor, entity, parameters);
            return session.ExecuteNonQuery($"DELETE FROM {Quote(descriptor.TableName)} WHERE {where}", parameters.ToArray());
        }

        /// <summary>
        /// Deletes every row the condition holds for; returns the number of rows deleted.
        /// </summary>
        public int Delete<TEntity>(Expression<Func<TEntity, bool>> condition)
        {
            // Unlike Chloe, which turns the condition into one DELETE statement, this stub reads
            // the whole table, filters it in memory, then deletes the matches one by one by
            // primary key in a transaction, so a type without a key throws here even when no row
            // matches.
            GetKeyedDescriptor(typeof(TEntity));
            var entities = Query<TEntity>().Where(condition).ToList();
            var count = 0;
            UseTransaction(() => entities.ForEach(i => count += Delete(i)));
            return count;
        }

        public void UseTransaction(Action action)
        {
            session.BeginTransaction();
            try
            {
                action();
                session.CommitTransaction();
            }
            catch
            {
                session.RollbackTransaction();
                throw;
            }
        }

        internal List<TEntity> ReadAll<TEntity>()
        {
            var descriptor = EntityTypeContainer.GetDescriptor(typeof(TEntity));
            var columns = descriptor.PrimitivePropertyDescriptors;
            var list = new List<TEntity>();
            using (var reader = session.ExecuteReader($"SELECT {string.Join(",", columns.Select(c => Quote(c.ColumnName)))} FROM {Quote(descriptor.TableName)}"))
            {
                while (reader.Read())
                {
                    var entity = Activator.CreateInstance<TEntity>();
                    for (int i = 0; i < columns.Count; i++)
                        columns[i].SetDbValue(entity, reader.GetValue(i));
                    list.Add(entity);
                }
            }
            return list;
        }

        internal object ReadMax(Type entityType, string propertyName)
        {
            var descriptor = EntityTypeContainer.GetDescriptor(entityType);
            var column = descriptor.PrimitivePropertyDescriptors.FirstOrDefault(c => c.Property.Name == propertyName);
            if (column == null)
                return null;
            return session.ExecuteScalar($"SELECT MAX({Quote(column.ColumnName)}) FROM {Quote(descriptor.TableName)}");
        }

        static TypeDescriptor GetKeyedDescriptor(Type type)
        {
            var descriptor = EntityTypeContainer.GetDescriptor(type);
            if (descriptor.PrimaryKeys.Count == 0)
                throw new NotSupportedException($"The entity type '{type.FullName}' does not define any primary key.");
            return descriptor;
        }

        static string KeyCondition(TypeDescriptor descriptor, object entity, List<DbParam> parameters)
        {
            return string.Join(" AND ", descriptor.PrimaryKeys.Select(k => $"{Quote(k.ColumnName)}={AddParam(parameters, k.GetDbValue(entity))}"));
        }

        static string AddParam(List<DbParam> parameters, object value)
        {
            var parameter = new DbParam("@P_" + parameters.Count, value);
            parameters.Add(parameter);
            return parameter.Name;
        }

        static string Quote(string name)
        {
            return "[" + name + "]";
        }

        public void Dispose()
        {
            session.Dispose();
        }
    }
}
