// Stands in for Chloe.Infrastructure.IDbConnectionFactory of the Chloe ORM: hands the context its connections.
using System.Data;

namespace Chloe.Infrastructure
{
    public interface IDbConnectionFactory
    {
        IDbConnection CreateConnection();
    }
}
