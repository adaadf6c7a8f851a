// SQL Server stand-in: the database file. Where the server would hold the database, the first
// connection to a file that does not exist yet makes it from the schema script
// Database/VELTADEX.sql beside the program (it comes with VELTADEX.DAL).
using System;
using System.Data.SQLite;
using System.IO;

namespace VELTADEX.Stubs.SqlServer
{
    public static class SqlServerDatabase
    {
        private static readonly object Gate = new object();

        public static string ScriptPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "VELTADEX.sql");

        private static string FileOf(string connectionString)
        {
            var file = new SQLiteConnectionStringBuilder(connectionString).DataSource;
            if (string.IsNullOrEmpty(file) || file.StartsWith(":memory:", StringComparison.OrdinalIgnoreCase))
                return null;
            // As SQLite reads it: |DataDirectory| is the AppDomain's DataDirectory, else the program's folder.
            const string dataDirectory = "|DataDirectory|";
            return file.StartsWith(dataDirectory, StringComparison.OrdinalIgnoreCase)
                ? Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory, file.Substring(dataDirectory.Length))
                : file;
        }

        public static bool Exists(string connectionString)
        {
            var file = FileOf(connectionString);
            return file == null || File.Exists(file);
        }

        /// <summary>
        /// Makes the file from the script, in a temporary file first, so a script that fails leaves
        /// no half-made database behind.
        /// </summary>
        public static void EnsureCreated(string connectionString)
        {
            if (Exists(connectionString))
                return;
            lock (Gate)
            {
                var file = FileOf(connectionString);
                if (File.Exists(file))
                    return;
                var script = File.ReadAllText(ScriptPath);
                var folder = Path.GetDirectoryName(Path.GetFullPath(file));
                Directory.CreateDirectory(folder);
                var temporary = Path.Combine(folder, Path.GetFileName(file) + ".new");
                File.Delete(temporary);
                using (var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = temporary }.ConnectionString))
                {
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    using (var command = new SQLiteCommand(script, connection, transaction))
                    {
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                File.Move(temporary, file);
            }
        }
    }
}
