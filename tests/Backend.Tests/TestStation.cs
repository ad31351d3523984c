using System;
using System.IO;
using BO.Utils;

namespace Backend.Tests
{
    /// <summary>
    /// A station's settings for a test: the main test server and a fresh offline database.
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
            return server;
        }
    }
}
