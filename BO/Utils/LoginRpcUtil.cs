/*
 * Tests whether the RPC server answers by sending a plain HTTP request to its base URL.
 */
using System.Net;
using Forks.JsonRpc.Client;

namespace BO.Utils
{
    public static class LoginRpcUtil
    {
        /// <summary>
        /// Whether the server answers within the time given (in milliseconds).
        /// </summary>
        public static bool TestConnection(int? timeout = null)
        {
            try
            {
                var request = WebRequest.Create(RpcFacade.Url + "/");
                request.Timeout = timeout ?? 3000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                // An error status such as 404 still carries a response, so the server counts as
                // reachable; a timeout or a refused connection has none.
                return ex.Response != null;
            }
        }
    }
}
