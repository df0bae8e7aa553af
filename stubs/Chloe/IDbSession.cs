// Stands in for Chloe.IDbSession of the Chloe ORM: raw SQL, transactions and interceptors of one context.
using Chloe.Infrastructure.Interception;
using System;
using System.Collections.Generic;
using System.Data;

namespace Chloe
{
    /// <summary>
    /// Only these three members are declared here; Chloe's IDbSession also offers ExecuteScalar and
    /// transaction control, which in this stub exist only on the internal DbSession class.
    /// </summary>
    public interface IDbSession
    {
        int ExecuteNonQuery(string cmdText, params DbParam[] parameters);
        IDataReader ExecuteReader(string cmdText, params DbParam[] parameters);
        void AddInterceptor(IDbCommandInterceptor interceptor);
    }

    class DbSession : IDbSession, IDisposable
    {
        readonly Func<IDbConnection> createConnection;
        readonly List<IDbCommandInterceptor> interceptors = new List<IDbCommandInterceptor>();
        IDbConnection connection;
        IDbTransaction transaction;

        public DbSession(Func<IDbConnection> createConnection)
        {
            this.createConnection = createConnection;
        }

        public void AddInterceptor(IDbCommandInterceptor interceptor)
        {
            interceptors.Add(interceptor);
        }

        public void BeginTransaction()
        {
            transaction = Connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            transaction.Commit();
            transaction.Dispose();
            transaction = null;
        }

        public void RollbackTransaction()
        {
            transaction.Rollback();
            transaction.Dispose();
            transaction = null;
        }

        public int ExecuteNonQuery(string cmdText, params DbParam[] parameters)
        {
            using (var command = CreateCommand(cmdText, parameters))
            {
                var context = new DbCommandInterceptionContext<int>();
                interceptors.ForEach(i => i.NonQueryExecuting(command, context));
                context.Result = command.ExecuteNonQuery();
                interceptors.ForEach(i => i.NonQueryExecuted(command, context));
                return context.Result;
            }
        }

        public object ExecuteScalar(string cmdText, params DbParam[] parameters)
        {
            using (var command = CreateCommand(cmdText, parameters))
            {
                var context = new DbCommandInterceptionContext<object>();
                interceptors.ForEach(i => i.ScalarExecuting(command, context));
                context.Result = command.ExecuteScalar();
                interceptors.ForEach(i => i.ScalarExecuted(command, context));
                return context.Result;
            }
        }

        /// <summary>
        /// The caller disposes the reader.
        /// </summary>
        public IDataReader ExecuteReader(string cmdText, params DbParam[] parameters)
        {
            var command = CreateCommand(cmdText, parameters);
            var context = new DbCommandInterceptionContext<IDataReader>();
            interceptors.ForEach(i => i.ReaderExecuting(command, context));
            context.Result = command.ExecuteReader();
            interceptors.ForEach(i => i.ReaderExecuted(command, context));
            return context.Result;
        }

        IDbConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = createConnection();
                    connection.Open();
                }
                return connection;
            }
        }

        IDbCommand CreateCommand(string cmdText, DbParam[] parameters)
        {
            var command = Connection.CreateCommand();
            command.CommandText = cmdText;
            command.Transaction = transaction;
            foreach (var item in parameters ?? new DbParam[0])
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = item.Name;
                parameter.Value = item.Value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public void Dispose()
        {
            transaction?.Dispose();
            connection?.Dispose();
        }
    }
}
