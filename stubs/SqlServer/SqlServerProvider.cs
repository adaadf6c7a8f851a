// SQL Server stand-in: the ADO.NET factory and EF6 provider services under the SQL Server names.
// They hand the work to System.Data.SQLite and its EF6 provider, and give EF's generated SQL the
// table names of the SQLite file: schema "dbo" is dropped, other schemas become prefixes
// (jobs.schedule -> jobs_schedule), since SQLite's SQL generator leaves schemas out.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace VELTADEX.Stubs.SqlServer
{
    /// <summary>
    /// SqlServerFactory hands out the wrapping connection and command. SqlServerServices gets
    /// manifests and SQL from SQLite's EF6 provider and wraps each command definition so that its
    /// commands carry the model's schema-prefixed table names, with one renamer kept per metadata
    /// workspace.
    /// </summary>
    public sealed class SqlServerFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() => new SqlServerConnection();
        public override DbCommand CreateCommand() => new SqlServerCommand(new SQLiteCommand(), false);
        /// <summary>
        /// Gives a SQLiteParameter, where SqlClientFactory gives a SqlParameter.
        /// </summary>
        public override DbParameter CreateParameter() => new SQLiteParameter();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new SQLiteConnectionStringBuilder();
        public object GetService(Type serviceType) => serviceType == typeof(DbProviderServices) ? SqlServerServices.Instance : null;
    }

    public sealed class SqlServerServices : DbProviderServices
    {
        public static readonly SqlServerServices Instance = new SqlServerServices();

        private static readonly DbProviderServices Sqlite =
            (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        private static readonly ConditionalWeakTable<MetadataWorkspace, Func<string, string>> TableNames =
            new ConditionalWeakTable<MetadataWorkspace, Func<string, string>>();

        protected override string GetDbProviderManifestToken(DbConnection connection) =>
            Sqlite.GetProviderManifestToken(SqlServerConnection.Unwrap(connection));

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) =>
            Sqlite.GetProviderManifest(manifestToken);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) =>
            new Definition(Sqlite.CreateCommandDefinition(providerManifest, commandTree),
                TableNames.GetValue(commandTree.MetadataWorkspace, TableRenamer), commandTree is DbFunctionCommandTree);

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) =>
            SqlServerDatabase.Exists(connection.ConnectionString);

        /// <summary>
        /// Creates the file from the schema script and ignores the model's store items, from which
        /// SQL Server's provider builds the database's tables.
        /// </summary>
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) =>
            SqlServerDatabase.EnsureCreated(connection.ConnectionString);

        /// <summary>
        /// The store tables of the model whose schema is not dbo, renamed schema_table after
        /// FROM/JOIN/INTO/UPDATE in the SQL that SQLite's generator wrote without the schema.
        /// </summary>
        private static Func<string, string> TableRenamer(MetadataWorkspace workspace)
        {
            var sets = workspace.GetItems<EntityContainer>(DataSpace.SSpace)
                .SelectMany(c => c.BaseEntitySets)
                .Where(s => !string.IsNullOrEmpty(s.Schema) && !string.Equals(s.Schema, "dbo", StringComparison.OrdinalIgnoreCase))
                .GroupBy(s => s.Table ?? s.Name)
                .ToDictionary(g => g.Key, g => g.First().Schema + "_" + g.Key);
            if (sets.Count == 0)
                return sql => sql;
            var regex = new Regex(@"\b(FROM|JOIN|INTO|UPDATE)(\s+)\[(" + string.Join("|", sets.Keys.Select(Regex.Escape)) + @")\]",
                RegexOptions.IgnoreCase);
            return sql => regex.Replace(sql, m => m.Groups[1].Value + m.Groups[2].Value + "[" + sets[m.Groups[3].Value] + "]");
        }

        private sealed class Definition : DbCommandDefinition
        {
            private readonly DbCommandDefinition _inner;
            private readonly Func<string, string> _tables;
            private readonly bool _function;

            public Definition(DbCommandDefinition inner, Func<string, string> tables, bool function)
            {
                _inner = inner;
                _tables = tables;
                _function = function;
            }

            public override DbCommand CreateCommand()
            {
                var command = (SQLiteCommand)_inner.CreateCommand();
                return new SqlServerCommand(command, !_function) { CommandText = _tables(TSql.Canonical(command.CommandText)) };
            }
        }
    }
}
