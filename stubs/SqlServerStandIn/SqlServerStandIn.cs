// Stand-in for the SQL Server provider's UseSqlServer: no SQL Server can be reached on these
// machines, so the database named by the connection string's Initial Catalog is kept in a
// SQLite file of that name in the working directory, through EF Core's SQLite provider.
// The server's host name (Data Source) and Integrated Security are not used.
using System.Data.Common;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerStandIn
    {
        public static DbContextOptionsBuilder UseSqlServer(
            this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            var conexao = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return optionsBuilder.UseSqlite("Data Source=" + conexao["Initial Catalog"] + ".db");
        }
    }
}
