using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
    /// Runs the built maintenance server (stubs/MaintenanceApi) on a free 127.0.0.1 port with a
    /// temporary data folder, and points the client's settings at it; settings are read from the
    /// configuration file (not the database) meanwhile.
    /// </summary>
    public sealed class MaintenanceServerFixture : IDisposable
    {
        private readonly Process server = new Process();
        private readonly StringBuilder output = new StringBuilder();
        private readonly Settings.Location location = Settings.DataLocation;

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "veltadex-maintenance-" + Guid.NewGuid().ToString("N"));

        public MaintenanceServerFixture()
        {
            // bin/<Configuration>/net48 of the tests; the server is built by the same configuration
            var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = bin;
            while (!File.Exists(Path.Combine(root.FullName, "VELTADEX.sln")))
                root = root.Parent;
            var dll = Path.Combine(root.FullName, "stubs", "MaintenanceApi", "bin", bin.Parent.Name, "net10.0", "VELTADEX.Stubs.MaintenanceApi.dll");

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Directory.CreateDirectory(Folder);
            server.StartInfo = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
                $"\"{dll}\" --urls http://127.0.0.1:{port} \"--Maintenance:DataFolder={Path.Combine(Folder, "data")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            server.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            server.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            server.Start();
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            for (var until = DateTime.Now.AddSeconds(60); !Listening(port); Thread.Sleep(200))
            {
                if (server.HasExited || DateTime.Now > until)
                {
                    Dispose();
                    throw new InvalidOperationException("The maintenance server did not start: " + output);
                }
            }

            SetAppSetting("maintenanceUrl", $"http://127.0.0.1:{port}/");
            SetAppSetting("maintenanceClientId", "veltadex");
            SetAppSetting("maintenanceClientSecret", "veltadex-maintenance-secret");
            SetAppSetting("ReportOutputPath", Folder);
            Settings.DataLocation = Settings.Location.Local;
            File.AppendAllText("/tmp/dbg.txt", "fixture " + ConfigurationManager.AppSettings["maintenanceUrl"] + " " + AppDomain.CurrentDomain.Id + "\n");
        }

        public void Dispose()
        {
            Settings.DataLocation = location;
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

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

        /// <summary>
        /// Mono builds AppSettings anew from its loaded configuration at each read; .NET Framework
        /// keeps one read-only collection.
        /// </summary>
        private static void SetAppSetting(string key, string value)
        {
            var settings = ConfigurationManager.AppSettings;
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            if (system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(system) is Configuration configuration)
            {
                configuration.AppSettings.Settings.Remove(key);
                configuration.AppSettings.Settings.Add(key, value);
            }
            else
            {
                typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, false);
                settings[key] = value;
            }
        }
    }
}
