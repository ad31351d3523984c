// Stand-in for the web host that loads the server plug-ins: it loads the assemblies named on its
// command line and answers each POST by calling the static [Rpc] method that the path names:
// "/MainSystem/" + the class's full name less its first segment, dots as slashes, "/" + method.
// The body is the JSON array of the arguments; the reply is {"result": ...} or {"error": "..."}.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RpcHost
{
    public static class Program
    {
        private static readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

        public static void Main(string[] args)
        {
            foreach (var file in args)
                Register(Assembly.LoadFrom(Path.GetFullPath(file)));
            var listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["Address"] ?? "http://127.0.0.1:8800/");
            listener.Start();
            Console.WriteLine("RpcHost listening on " + string.Join(" ", listener.Prefixes) + ", " + _methods.Count + " methods");
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private static bool IsRpc(MemberInfo member)
        {
            return member.GetCustomAttributes(false).Any(a => a.GetType().Name == "RpcAttribute");
        }

        private static void Register(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => t.IsAbstract && t.IsSealed && IsRpc(t)))
            {
                var path = "/MainSystem/" + string.Join("/", type.FullName.Split('.').Skip(1)) + "/";
                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(IsRpc))
                    _methods[path + method.Name] = method;
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            object reply;
            MethodInfo method = null;
            try
            {
                if (!_methods.TryGetValue(context.Request.Url.AbsolutePath, out method))
                    throw new Exception("No such method: " + context.Request.Url.AbsolutePath);
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var args = string.IsNullOrWhiteSpace(body) ? new JArray() : JArray.Parse(body);
                var parameters = method.GetParameters();
                var values = parameters.Select((p, i) => i < args.Count ? args[i].ToObject(p.ParameterType) : null).ToArray();
                reply = new { result = method.Invoke(null, values) };
            }
            catch (Exception ex)
            {
                var error = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                // A path with no method gets one line, the stations' connection test ("/") none.
                if (method != null)
                    Console.Error.WriteLine(context.Request.Url.AbsolutePath + ": " + error);
                else if (context.Request.Url.AbsolutePath != "/")
                    Console.Error.WriteLine(error.Message);
                reply = new { error = error.Message };
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            try
            {
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                // The caller went away (its call was cut off); the host goes on.
                Console.Error.WriteLine(context.Request.Url.AbsolutePath + ": " + ex.Message);
            }
        }
    }
}
