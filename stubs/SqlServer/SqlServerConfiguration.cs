// SQL Server stand-in: SQL Server can't be had here, so one SQLite file stands in for it. This EF6
// configuration serves the provider names the code uses ("System.Data.SqlClient" of the connection
// strings, "System.Data.SQLite.EF6" of the EDMX store model) with System.Data.SQLite, through
// SqlServerConnection, which turns the T-SQL the code sends into SQLite's dialect when it runs.
// Activated by App.config: <entityFramework codeConfigurationType="VELTADEX.Stubs.SqlServer.SqlServerConfiguration, VELTADEX.Stubs.SqlServer" />
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;

namespace VELTADEX.Stubs.SqlServer
{
    public class SqlServerConfiguration : DbConfiguration
    {
        public SqlServerConfiguration()
        {
            foreach (var name in new[] { "System.Data.SQLite.EF6", "System.Data.SqlClient" })
            {
                SetProviderFactory(name, SqlServerFactory.Instance);
                SetProviderServices(name, SqlServerServices.Instance);
            }
            SetProviderFactoryResolver(new FactoryResolver());
            // The schema comes from Database/VELTADEX.sql (SqlServerDatabase), never from the code-first models.
            AddDependencyResolver(new NoInitializer());
        }

        private sealed class FactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection) =>
                connection is SqlServerConnection ? SqlServerFactory.Instance : DbProviderFactories.GetFactory(connection);
        }

        private sealed class NoInitializer : IDbDependencyResolver
        {
            public object GetService(Type type, object key) =>
                type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDatabaseInitializer<>)
                    ? Activator.CreateInstance(typeof(NullDatabaseInitializer<>).MakeGenericType(type.GetGenericArguments()))
                    : null;

            public IEnumerable<object> GetServices(Type type, object key)
            {
                var service = GetService(type, key);
                return service == null ? new object[0] : new[] { service };
            }
        }
    }
}
