using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BO.Utils;
using Forks.JsonRpc.Client;

namespace Client
{
    /// <summary>
    /// The start of every station: Client.exe ROLE opens the IAfterLogin window of that role, with
    /// the settings of Client.exe.config.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // The forms throw to tell the user of bad input: show the message, go on.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            try
            {
                RpcFacade.Init(ButcherAppContext.Context.UrlConfig.ServerUrl, "Client");
                var type = FindRole(args.FirstOrDefault());
                if (type == null)
                {
                    MessageBox.Show("没有角色 " + args.FirstOrDefault());
                    return 1;
                }
                Application.Run(((IAfterLogin)Activator.CreateInstance(type)).Generate());
                return 0;
            }
            catch (Exception ex)
            {
                var error = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                MessageBox.Show(error.Message);
                return 1;
            }
        }

        /// <summary>
        /// The window type among the start folder's assemblies whose RoleName is the role, read
        /// without running its constructor.
        /// </summary>
        public static Type FindRole(string role)
        {
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var type in types.Where(x => typeof(IAfterLogin).IsAssignableFrom(x) && !x.IsAbstract && !x.IsInterface))
                {
                    if (((IAfterLogin)FormatterServices.GetUninitializedObject(type)).RoleName == role)
                    {
                        return type;
                    }
                }
            }
            return null;
        }
    }
}
