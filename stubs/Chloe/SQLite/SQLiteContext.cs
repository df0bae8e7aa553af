// Stands in for Chloe.SQLite.SQLiteContext of the Chloe ORM: a DbContext on SQLite connections.
using Chloe.Infrastructure;

namespace Chloe.SQLite
{
    public class SQLiteContext : DbContext
    {
        public SQLiteContext(IDbConnectionFactory dbConnectionFactory) : base(dbConnectionFactory)
        {
        }
    }
}
