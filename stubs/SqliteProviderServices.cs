// Stand-in for SQL Server: an Entity Framework 6 provider that lets SqlProviderServices write each
// command, then runs it on SQLite through Mono.Data.Sqlite.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;

namespace SoapUIWebAPI.Stubs
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // This token is fixed, whereas SqlProviderServices reads it from the connected
            // server's version.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sql = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            DbCommand command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            // Adapts the T-SQL for SQLite: it drops the dbo schema, adds INTO and FROM, and uses
            // SQLite functions for the row count and the new identity.
            command.CommandText = sql.CommandText.Replace("[dbo].", "").Replace("INSERT [", "INSERT INTO [")
                .Replace("DELETE [", "DELETE FROM [").Replace("\nSELECT", "\n;SELECT")
                .Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
            foreach (DbParameter parameter in sql.Parameters)
            {
                DbParameter copy = command.CreateParameter();
                copy.ParameterName = parameter.ParameterName;
                copy.DbType = parameter.DbType;
                copy.Value = parameter.Value;
                command.Parameters.Add(copy);
            }
            return CreateCommandDefinition(command);
        }
    }
}
