/*
 * Each call returns a new, unopened SQLiteConnection built from the connection string fixed at
 * construction.
 */
using Chloe.Infrastructure;
using System.Data;
using System.Data.SQLite;

namespace GALRETRA.UI.Framework
{
    public class SQLiteConnectionFactory : IDbConnectionFactory
    {
        private readonly string _connString;
        public SQLiteConnectionFactory(string connString)
        {
            _connString = connString;
        }
        public IDbConnection CreateConnection()
        {
            return new SQLiteConnection(_connString);
        }
    }
}
