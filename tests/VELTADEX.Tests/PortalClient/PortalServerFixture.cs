/*
 * Starts the portal as a separate dotnet process for the client tests and stops it on dispose. The
 * constructor finds the solution root from the test binaries and picks the portal build of the
 * same configuration. It points that build at SQLite files in a fresh temporary folder, then
 * blocks until the configured port accepts connections. AddRequest writes straight into the auth
 * database the process uses, so tests create requests without going through the portal. Dispose
 * ends the process and removes the folder.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using VELTADEX.UTL;

namespace VELTADEX.Tests.PortalClient
{
    /// <summary>
    /// Runs the built portal (VELTADEX.PortalCondomino) at the address the tests' App.config names (portalCondominoUrl),
    /// on databases of its own in a temporary folder.
    /// </summary>
    public sealed class PortalServerFixture : IDisposable
    {
        private readonly Process server = new Process();
        /// <summary>
        /// Holds the process's output and error lines, and is used only in the message when
        /// start-up fails.
        /// </summary>
        private readonly StringBuilder output = new StringBuilder();
        /// <summary>
        /// A new GUID per fixture, so separate runs never share databases or documents.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "veltadex-portal-" + Guid.NewGuid().ToString("N"));
        private string AuthDb => Path.Combine(folder, "PortalCondomino.db");

        public PortalServerFixture()
        {
            // The app config is read first, because the port below comes from its
            // portalCondominoUrl setting.
            DesktopStart.ProgramComposition.ReadAppConfig();

            // bin/<Configuration>/net48 of the tests; the portal is built by the same configuration
            var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = bin;
            // Walks up from the test binaries until it reaches the folder that holds the solution
            // file.
            while (!File.Exists(Path.Combine(root.FullName, "VELTADEX.sln")))
                root = root.Parent;
            // bin.Parent.Name is the configuration folder, so the tests run the portal built with
            // the same configuration.
            var dll = Path.Combine(root.FullName, "VELTADEX.PortalCondomino", "bin", bin.Parent.Name, "net10.0", "VELTADEX.PortalCondomino.dll");
            var port = new Uri(Settings.GetAppSetting("portalCondominoUrl")).Port;
            // Refuses to start if something already answers on the port; the tests would otherwise
            // talk to that other process.
            if (Listening(port))
                throw new InvalidOperationException($"Port {port} of the portal is taken.");

            Directory.CreateDirectory(folder);
            // Uses the host named by DOTNET_HOST_PATH when it is set, and dotnet otherwise. The
            // arguments bind the portal to loopback on the configured port and point both
            // connection strings and the documents root into the temporary folder.
            server.StartInfo = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
                $"\"{dll}\" --urls http://127.0.0.1:{port} \"--ConnectionStrings:AuthContext=Data Source={AuthDb}\" " +
                $"\"--ConnectionStrings:VELTADEXContext=Data Source={Path.Combine(folder, "VELTADEX.db")}\" \"--Data:Documents:Root={folder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // The handlers run on other threads, so each append is locked on the buffer.
            server.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            server.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            server.Start();
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            // Polls every 200 ms for up to 60 seconds. If the process exits or the time runs out,
            // it is cleaned up and the exception carries everything it printed.
            for (var until = DateTime.Now.AddSeconds(60); !Listening(port); Thread.Sleep(200))
            {
                if (server.HasExited || DateTime.Now > until)
                {
                    Dispose();
                    throw new InvalidOperationException("The portal did not start: " + output);
                }
            }
        }

        /// <summary>
        /// An owner's access request, as the portal's self-registration leaves one whose VAT number
        /// matches no payer, given without a building.
        /// </summary>
        public void AddRequest(string vatNumber, string email)
        {
            // A parameterised insert into the same SQLite file the portal reads. Both timestamps
            // get the same local time as text.
            using (var db = new SQLiteConnection("Data Source=" + AuthDb))
            using (var insert = new SQLiteCommand("INSERT INTO UserAccessRequests (VATNumber, Email, BuildingName, Status, CreatedAt, UpdatedAt) VALUES (@vat, @email, NULL, 2, @now, @now)", db))
            {
                db.Open();
                insert.Parameters.AddWithValue("@vat", vatNumber);
                insert.Parameters.AddWithValue("@email", email);
                insert.Parameters.AddWithValue("@now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                insert.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Kills the process only while it still runs, and waits for its exit before deleting
            // the folder. An IOException from the deletion is ignored.
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Counts as listening as soon as a TCP connection to loopback on the port succeeds; a
        /// SocketException means not yet.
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
