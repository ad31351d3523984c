using System;
using System.IO;
using BO.Utils;

namespace Backend.Tests
{
    /// <summary>
    /// A station's settings for a test: the main test server, a fresh offline database and a
    /// fresh working folder beside it, where the station's files and the printer log go.
    /// </summary>
    public static class TestStation
    {
        public static TestServer Start()
        {
            var server = TestServer.Main;
            var folder = Path.Combine(server.Folder, "station-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ButcherAppContext.Context.UrlConfig.ServerUrl = server.Url;
            ButcherAppContext.Context.UrlConfig.OfflineSqlConnection = "Data Source=" + Path.Combine(folder, "offline.db");
            Environment.CurrentDirectory = folder;
            Environment.SetEnvironmentVariable("WINPPLB_LOG", Path.GetFullPath("Winpplb.log"));
            return server;
        }

        public static string PrinterLog()
        {
            return File.Exists("Winpplb.log") ? File.ReadAllText("Winpplb.log") : "";
        }
    }
}
