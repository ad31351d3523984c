using System.Configuration;

namespace QUASALIA.B3Frameworks.Utils
{
    public static class ServerHost
    {
        /// <summary>
        /// The central system's address, the setting "ServerUrl" of the server; empty when unset.
        /// </summary>
        public static string GetServerUrl()
        {
            return ConfigurationManager.AppSettings["ServerUrl"];
        }
    }
}
