// Stand-in for an Entity Framework 6 provider for Mono.Data.Sqlite (none is served): makes SQLite commands.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using Mono.Data.Sqlite;

namespace HuntSmart.Stubs
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        /// <summary>
        /// Returns the fixed token SQLite for any connection, whereas EF's SqlProviderServices
        /// derives its token from the server version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "SQLite";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqliteProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new SqliteCommand();
            command.CommandText = new SqliteSqlWriter(command).Write(commandTree);
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new SqliteParameter(parameter.Key));
            return CreateCommandDefinition(command);
        }
    }
}
