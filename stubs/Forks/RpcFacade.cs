// Stand-in for the Forks JSON-RPC client: posts the JSON array of the arguments to
// url + path and reads back {"result": ...} or {"error": "message"}.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Forks.JsonRpc.Client
{
    public static class RpcFacade
    {
        private static readonly object _lock = new object();

        public static string Url { get; private set; }

        public static void Init(string url, string clientName)
        {
            lock (_lock)
            {
                if (Url != null)
                    throw new Exception("Can only start once");
                Url = url.TrimEnd('/');
            }
        }

        public static T Call<T>(string method, params object[] args)
        {
            if (Url == null)
                throw new Exception("RpcFacade is not started");
            var request = (HttpWebRequest)WebRequest.Create(Url + method);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            // The stations call from several threads at once.
            request.ServicePoint.ConnectionLimit = 64;
            var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(args ?? new object[] { null }));
            string text = null;
            try
            {
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                try
                {
                    using (var response = request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        text = reader.ReadToEnd();
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                        text = reader.ReadToEnd();
                }
            }
            finally
            {
                // A call cut off (a thread aborted, an error) gives its connection back.
                if (text == null)
                    request.Abort();
            }
            var reply = JObject.Parse(text);
            if (reply["error"] != null && reply["error"].Type != JTokenType.Null)
                throw new Exception((string)reply["error"]);
            var result = reply["result"];
            if (result == null || result.Type == JTokenType.Null)
                return default(T);
            return result.ToObject<T>();
        }
    }
}
