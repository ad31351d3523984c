/*
 * Runs RpcHost under mono as a separate process in a fresh temporary folder. It writes the host's
 * config there and waits until the host's port accepts connections. The first use of Main starts
 * one such server and points RpcFacade at it, and every test then shares that server. Save and
 * List open database sessions directly on the host's database files, and bypass the RPC. When the
 * test process exits, the host is killed and its folder deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.JsonRpc.Client;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// Starts RpcHost as its own process on a free loopback port with a fresh database, loading the
    /// middle server and the central stand-in, the way the README starts it.
    /// </summary>
    public class TestServer
    {
        /// <summary>
        /// Lazy starts the server once, and RpcFacade is initialised before any test can reach
        /// Main.
        /// </summary>
        private static readonly Lazy<TestServer> _main = new Lazy<TestServer>(() =>
        {
            var server = new TestServer(true);
            RpcFacade.Init(server.Url, "Backend.Tests");
            return server;
        });

        /// <summary>The server the tests' RpcFacade calls (started once per test run).</summary>
        public static TestServer Main { get { return _main.Value; } }

        public string Url { get; }
        public string Folder { get; }
        /// <summary>
        /// The database file lies inside the server's own folder, so each TestServer starts with an
        /// empty one.
        /// </summary>
        public string Connection { get { return "Data Source=" + Path.Combine(Folder, "b3client.db"); } }
        public string CentralConnection { get { return "Data Source=" + Path.Combine(Folder, "b3butchermanage.db"); } }

        public TestServer(bool withCentral)
        {
            // The build output folder is found from the test assembly's location. The host and the
            // service DLLs come from there.
            var bin = Path.GetDirectoryName(new Uri(typeof(TestServer).Assembly.CodeBase).LocalPath);
            Folder = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Only the host and Newtonsoft are copied, so the config written beside the copy is
            // the host's own. The service DLLs are passed by path from the build folder.
            foreach (var file in new[] { "RpcHost.exe", "Newtonsoft.Json.dll" })
                File.Copy(Path.Combine(bin, file), Path.Combine(Folder, file));
            // Port 0 makes the system pick a free port. The listener is stopped at once so that
            // the host can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port;
            // With withCentral set, ServerUrl points back at this same host, which also loads the
            // central service. An empty ServerUrl is what makes the daily bills refuse.
            var settings = new Dictionary<string, string>
            {
                ["Address"] = Url + "/",
                ["DmoConnection"] = Connection,
                ["ServerUrl"] = withCentral ? Url : "",
                ["B3ButcherManageConnection"] = CentralConnection,
                ["OutNetUrl"] = "http://trace.test/q",
            };
            File.WriteAllText(Path.Combine(Folder, "RpcHost.exe.config"), "<configuration><appSettings>"
                + string.Concat(settings.Select(s => "<add key=\"" + s.Key + "\" value=\"" + s.Value + "\" />"))
                + "</appSettings></configuration>");
            // The two arguments are the paths of the service DLLs that the host loads.
            var start = new ProcessStartInfo("mono", "RpcHost.exe \"" + Path.Combine(bin, "QUASALIA.B3ClientService.dll") + "\" \"" + Path.Combine(bin, "B3ButcherManage.dll") + "\"")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            var process = Process.Start(start);
            // Both output streams are drained asynchronously so that the host never blocks on a
            // full pipe.
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            EventHandler stop = (s, e) =>
            {
                // Cleanup errors are swallowed so that a host that has already exited, or a locked
                // folder, does not fail the shutdown.
                try { process.Kill(); process.WaitForExit(); Directory.Delete(Folder, true); } catch { }
            };
            AppDomain.CurrentDomain.ProcessExit += stop;
            AppDomain.CurrentDomain.DomainUnload += stop;
            // The loop tries to connect up to 100 times, 100 ms apart, so the host gets about 10
            // seconds to start listening.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("RpcHost did not start");
        }

        /// <summary>Rows put straight into the server's database, as its other users would.</summary>
        public void Save(params object[] dmos)
        {
            // All rows are inserted in one session and committed together.
            using (var session = Dmo.NewSession(Connection))
            {
                foreach (var dmo in dmos)
                    session.Insert(dmo);
                session.Commit();
            }
        }

        public List<T> List<T>(string connection = null)
        {
            // A null connection reads this server's own database. Tests pass CentralConnection to
            // read the central one.
            using (var session = Dmo.NewSession(connection ?? Connection))
                return session.ExecuteList(new DmoQuery(typeof(T))).Cast<T>().ToList();
        }

        /// <summary>A call to this host without RpcFacade, whose one address is the main server's.</summary>
        public string Post(string path, string body)
        {
            using (var client = new WebClient())
            {
                // UTF-8 keeps non-ASCII text in the request and reply intact.
                client.Encoding = System.Text.Encoding.UTF8;
                return client.UploadString(Url + path, body);
            }
        }
    }
}
