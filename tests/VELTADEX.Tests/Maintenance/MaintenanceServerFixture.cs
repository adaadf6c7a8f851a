/*
 * The collection definition makes every test class in "Maintenance server" share a single fixture
 * and keeps that collection out of parallel runs. The fixture starts the maintenance server
 * project built in the same configuration as the tests, on the port of maintenanceUrl. It waits
 * until that port accepts a connection, then switches Settings.DataLocation to Local. Dispose puts
 * the saved location back, stops the server and removes both folders. Output from the server is
 * kept only to explain a failed start.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using VELTADEX.UTL;
using Xunit;

namespace VELTADEX.Tests.Maintenance
{
    [CollectionDefinition("Maintenance server", DisableParallelization = true)]
    public class MaintenanceServerCollection : ICollectionFixture<MaintenanceServerFixture>
    {
    }

    /// <summary>
    /// Runs the built maintenance server (stubs/MaintenanceApi) at the address the tests' App.config
    /// names (maintenanceUrl), with a temporary data folder; meanwhile settings are read from the
    /// configuration file, not the database.
    /// </summary>
    public sealed class MaintenanceServerFixture : IDisposable
    {
        /// <summary>
        /// The server process is created here, and its start info is set in the constructor.
        /// </summary>
        private readonly Process server = new Process();
        /// <summary>
        /// Both output streams are collected here for the start-failure message.
        /// </summary>
        private readonly StringBuilder output = new StringBuilder();
        /// <summary>
        /// The location in force before the fixture, saved so that Dispose can restore it.
        /// </summary>
        private readonly Settings.Location location = Settings.DataLocation;
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each fixture gets its own data
        /// folder.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "veltadex-maintenance-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The ReportOutputPath folder, made for the tests.
        /// </summary>
        public string Folder { get; }

        public MaintenanceServerFixture()
        {
            // On Mono, System.Web (RestSharp encodes queries with it) puts in a configuration system that
            // does not read the App.config of a test's application domain: start it now, put the plain one back.
            if (Type.GetType("Mono.Runtime") != null)
            {
                RuntimeHelpers.RunClassConstructor(Type.GetType("System.Web.HttpRuntime, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a").TypeHandle);
                typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
            }

            Folder = Path.GetFullPath(Settings.GetAppSetting("ReportOutputPath"));
            // bin/<Configuration>/net48 of the tests; the server is built by the same configuration
            var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = bin;
            while (!File.Exists(Path.Combine(root.FullName, "VELTADEX.sln")))
                root = root.Parent;
            // Worked path: tests built in .../bin/Release/net48 give bin.Parent.Name "Release", so
            // the server is read from stubs/MaintenanceApi/bin/Release/net10.0.
            var dll = Path.Combine(root.FullName, "stubs", "MaintenanceApi", "bin", bin.Parent.Name, "net10.0", "VELTADEX.Stubs.MaintenanceApi.dll");
            var port = new Uri(Settings.GetAppSetting("maintenanceUrl")).Port;
            // The port is checked before starting, because the wait below would otherwise take any
            // other listener for the server.
            if (Listening(port))
                throw new InvalidOperationException($"Port {port} of the maintenance server is taken.");

            Directory.CreateDirectory(Folder);
            // The dotnet host from DOTNET_HOST_PATH is used when that variable is set, and
            // "dotnet" from PATH otherwise. The paths are quoted so that spaces survive.
            server.StartInfo = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
                $"\"{dll}\" --urls http://127.0.0.1:{port} \"--Maintenance:DataFolder={data}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // The handlers can run on other threads at the same time, hence the lock.
            server.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            server.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            server.Start();
            // Asynchronous reading can begin only after Start.
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            // The port is polled every 200 ms for up to 60 seconds.
            for (var until = DateTime.Now.AddSeconds(60); !Listening(port); Thread.Sleep(200))
            {
                if (server.HasExited || DateTime.Now > until)
                {
                    // Dispose runs first so that the process is stopped and the folders removed
                    // before the exception leaves the constructor.
                    Dispose();
                    throw new InvalidOperationException("The maintenance server did not start: " + output);
                }
            }
            // The data location is switched only after the server answers.
            Settings.DataLocation = Settings.Location.Local;
        }

        public void Dispose()
        {
            Settings.DataLocation = location;
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit();
            // Directory.Delete failures, including a folder that is already gone
            // (DirectoryNotFoundException is an IOException), are ignored.
            foreach (var folder in new[] { Folder, data })
                try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// A completed connection counts as listening, and a SocketException counts as not
        /// listening.
        /// </summary>
        private static bool Listening(int port)
        {
            try
            {
                using (var client = new TcpClient())
                    client.Connect(IPAddress.Loopback, port);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
