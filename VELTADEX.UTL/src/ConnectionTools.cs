using System.Data.Common;
using System.Data.Entity;

namespace VELTADEX.UTL
{
    /// <summary>
    /// Muda, em tempo de execução, a base de dados a que um contexto se liga.
    /// </summary>
    public static class ConnectionTools
    {
        /// <summary>
        /// Reescreve a cadeia de ligação do contexto; os argumentos vazios mantêm o valor atual.
        /// </summary>
        public static void ChangeDatabase(this DbContext source, string initialCatalog = "", string dataSource = "",
            string userId = "", string password = "", string integratedSecurity = "")
        {
            var connection = source.Database.Connection;
            var builder = new DbConnectionStringBuilder { ConnectionString = connection.ConnectionString };
            if (!string.IsNullOrEmpty(dataSource))
                builder["Data Source"] = dataSource;
            if (!string.IsNullOrEmpty(password))
                builder["Password"] = password;
            connection.ConnectionString = builder.ConnectionString;
        }
    }
}
