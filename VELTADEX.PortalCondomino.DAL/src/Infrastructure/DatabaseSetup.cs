using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;

namespace VELTADEX.PortalCondomino.Infrastructure;

/// <summary>
/// Makes the databases on a first start.
/// </summary>
public static class DatabaseSetup
{
    /// <summary>
    /// Without a script, the tables come from the context's model (the portal's own file). With
    /// one, a database file that doesn't exist yet is made from it (the main database, whose schema
    /// is the desktop's); an existing file is left as it is.
    /// </summary>
    public static void EnsureCreated(DbContext context, string script = null)
    {
        if (script == null)
        {
            context.Database.EnsureCreated();
            return;
        }

        var creator = context.GetService<IRelationalDatabaseCreator>();
        if (creator.Exists() || !File.Exists(script))
        {
            return;
        }

        var connection = context.Database.GetDbConnection();
        connection.Open();
        using var transaction = connection.BeginTransaction();
        using var command = connection.CreateCommand();
        command.Transaction = transaction;
        command.CommandText = File.ReadAllText(script);
        command.ExecuteNonQuery();
        transaction.Commit();
        connection.Close();
    }
}
