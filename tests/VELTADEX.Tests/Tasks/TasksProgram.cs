/*
 * Prepares and runs an isolated copy of the tasks program under Mono. The constructor copies the
 * program's whole build output into a fresh folder, removes any database, logs and mail carried
 * over, and creates an empty schema. Tests then seed rows with Sql, call Run with a switch, and
 * inspect the database or the written files. StartMaintenance has to come before Run, because it
 * rewrites the copied config to point at a stub server it launches. Dispose stops that server and
 * deletes both folders.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using VELTADEX.Stubs.SqlServer;

namespace VELTADEX.Tests.Tasks
{
    /// <summary>
    /// A copy of the built tasks program (VELTADEX.Tasks) in a temporary folder, with its own database, run as
    /// `mono VELTADEX.Tasks.exe switch`; optionally with the maintenance server stand-in on a free port.
    /// </summary>
    public sealed class TasksProgram : IDisposable
    {
        /// <summary>
        /// The tests' own output folder. Its parent's name is the build configuration, reused to
        /// find the other builds.
        /// </summary>
        private static readonly DirectoryInfo Bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        private static readonly string Root = Ancestor(Bin);
        private readonly string database;
        /// <summary>
        /// The server and data fields are set only by StartMaintenance, and Dispose checks them
        /// before cleaning up.
        /// </summary>
        private Process server;
        private string data;

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "veltadex-tasks-" + Guid.NewGuid().ToString("N"));

        public TasksProgram()
        {
            var build = Path.Combine(Root, "VELTADEX.Tasks", "bin", Bin.Parent.Name, "net48");
            foreach (var file in Directory.GetFiles(build, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the build folder; the substring drops the
                // folder and its separator.
                var target = Path.Combine(Folder, file.Substring(build.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Anything copied under these names is removed, so every run starts with an empty
            // database, no logs and no written mail. File.Delete does not throw for a missing
            // file.
            foreach (var made in new[] { "VELTADEX.db", "logs", "mail" }.Select(x => Path.Combine(Folder, x)))
                if (Directory.Exists(made)) Directory.Delete(made, true); else File.Delete(made);
            database = Path.Combine(Folder, "VELTADEX.db");
            // Creates the empty schema that the tests' inserts and the program rely on.
            SqlServerDatabase.EnsureCreated("Data Source=" + database);
        }

        /// <summary>Runs SQL (parameters @p0, @p1, ...) on the program's database; the first value of the first row.</summary>
        public object Sql(string sql, params object[] values)
        {
            using (var connection = new SQLiteConnection("Data Source=" + database))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                // Each value is bound to @p plus its index, so the first is @p0. ExecuteScalar
                // gives null when no row comes back, and SQLite returns COUNT(*) as a long.
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>Runs the program with the arguments, as the README says; its console output.</summary>
        public string Run(params string[] args)
        {
            // The arguments are joined with spaces and not quoted, so one argument containing a
            // space reaches the program as two.
            var start = new ProcessStartInfo("mono", "VELTADEX.Tasks.exe " + string.Join(" ", args))
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // MONO_IOMAP=all lets Mono resolve Windows-style paths, with backslashes and any
            // letter case, on the copied files.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                // Standard error is drained in the background while standard output is read to its
                // end, so neither pipe fills up and stalls the program.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                // Waits up to 120000 ms, two minutes. On timeout the process is killed and its
                // output goes into the exception.
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    throw new TimeoutException("VELTADEX.Tasks.exe did not end: " + output);
                }
                return output + error.Result;
            }
        }

        /// <summary>
        /// Starts the maintenance server with the data file given and points the program's maintenanceUrl at it.
        /// </summary>
        public void StartMaintenance(string maintenanceJson)
        {
            // The stub's data folder sits beside the program folder with a -maintenance suffix,
            // and Dispose removes it separately.
            data = Directory.CreateDirectory(Folder + "-maintenance").FullName;
            File.WriteAllText(Path.Combine(data, "maintenance.json"), maintenanceJson);
            // Port 0 lets the system pick a free port. The listener is stopped at once so the stub
            // can bind to that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var config = Path.Combine(Folder, "VELTADEX.Tasks.exe.config");
            var xml = XDocument.Load(config);
            // Rewrites the maintenanceUrl entry of the copied config; Single throws unless exactly
            // one add element has that key.
            xml.Descendants("add").Single(x => (string)x.Attribute("key") == "maintenanceUrl").SetAttributeValue("value", $"http://127.0.0.1:{port}/");
            xml.Save(config);

            // The stub is taken from the build of the same configuration as the tests.
            var dll = Path.Combine(Root, "stubs", "MaintenanceApi", "bin", Bin.Parent.Name, "net10.0", "VELTADEX.Stubs.MaintenanceApi.dll");
            server = Process.Start(new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
                $"\"{dll}\" --urls http://127.0.0.1:{port} \"--Maintenance:DataFolder={data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            server.BeginOutputReadLine();
            // Retries the connection every 200 ms. The filter swallows a failure only while the
            // stub runs and the 60 seconds have not passed; otherwise the SocketException escapes.
            for (var until = DateTime.Now.AddSeconds(60); ; System.Threading.Thread.Sleep(200))
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) when (!server.HasExited && DateTime.Now < until) { }
            }
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited)
                server.Kill();
            server?.WaitForExit();
            // data is null unless StartMaintenance ran. The Where filter skips it, and any folder
            // already gone.
            foreach (var folder in new[] { Folder, data }.Where(Directory.Exists))
                try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Recurses up the parents until a folder holds the solution file.
        /// </summary>
        private static string Ancestor(DirectoryInfo folder) =>
            File.Exists(Path.Combine(folder.FullName, "VELTADEX.sln")) ? folder.FullName : Ancestor(folder.Parent);
    }
}
